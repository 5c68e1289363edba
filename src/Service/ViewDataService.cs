/*
 * Caches view data by type, so every view and caller that asks for a type shares one instance for
 * the life of the process.
 */
using System;
using System.Collections.Generic;
using Ixdenex.gui;

namespace Ixdenex.app.Service
{
    /// <summary>
    /// Holds one view-data instance per type, made on first request.
    /// </summary>
    public static class ViewDataService
    {
        private static readonly Dictionary<Type, IViewData> ViewDatas = new Dictionary<Type, IViewData>();

        public static IViewData GetViewData(Type viewDataType)
        {
            // A null type yields null rather than throwing.
            if (viewDataType == null)
            {
                return null;
            }
            IViewData viewData;
            if (!ViewDatas.TryGetValue(viewDataType, out viewData))
            {
                // On first request the type is built through its public parameterless constructor.
                // A type that does not implement IViewData fails the cast with
                // InvalidCastException, and nothing is stored.
                viewData = (IViewData)Activator.CreateInstance(viewDataType);
                ViewDatas.Add(viewDataType, viewData);
            }
            return viewData;
        }
    }
}

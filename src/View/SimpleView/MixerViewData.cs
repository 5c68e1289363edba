using System.Collections.Generic;
using System.Linq;
using Ixdenex.bas.NetData;
using Ixdenex.gui;

namespace Ixdenex.app.View.SimpleView
{
    /// <summary>
    /// The routing values that the echo cancelling, feedback and noise suppression views share.
    /// Arrays hold one value per channel, 16 in all.
    /// </summary>
    public abstract class MixerViewData : IViewData
    {
        public const int ChannelCount = 16;

        /// <summary>
        /// The value a router holds while it points at no input.
        /// </summary>
        public const byte NoRoute = 255;

        public NotifyValue<bool>[] DanteMixerValues { get; } = NewValues<bool>(ChannelCount);
        public NotifyValue<bool>[] DanteOutMixerValues { get; } = NewValues<bool>(ChannelCount);
        public NotifyValue<bool>[] LocalOutMixerValues { get; } = NewValues<bool>(ChannelCount);
        public NotifyValue<bool>[] InAutoMixerValues { get; } = NewValues<bool>(ChannelCount);
        public NotifyValue<bool>[] DanteInAutoMixerValues { get; } = NewValues<bool>(ChannelCount);
        public NotifyValue<bool> UsbMixerValue { get; } = new NotifyValue<bool>();
        public NotifyValue<bool> DuckerMixerValues { get; } = new NotifyValue<bool>();
        public NotifyValue<bool> SplMixerValues { get; } = new NotifyValue<bool>();
        public NotifyValue<byte> InDuckerRouter { get; } = new NotifyValue<byte> { Value = NoRoute };
        public NotifyValue<byte> InAncRouter { get; } = new NotifyValue<byte> { Value = NoRoute };

        internal static NotifyValue<T>[] NewValues<T>(int count)
        {
            return Enumerable.Range(0, count).Select(i => new NotifyValue<T>()).ToArray();
        }
    }

    /// <summary>
    /// The echo canceller. LocalMixerValues holds the 16 inputs and then the three extra blocks
    /// (auto mixer, ducker, SPL); ExtMixerValues and ExtBypass hold one row per block.
    /// </summary>
    public class AecViewData : MixerViewData
    {
        public const int ExtCount = 3;

        public NotifyValue<bool>[] LocalMixerValues { get; } = NewValues<bool>(ChannelCount + ExtCount);
        public NotifyValue<bool>[] RemoteMixerValues { get; } = NewValues<bool>(ChannelCount);
        public NotifyValue<bool>[] DanteRemoteMixerValues { get; } = NewValues<bool>(ChannelCount);
        public NotifyValue<bool>[][] ExtMixerValues { get; } =
            Enumerable.Range(0, ExtCount).Select(i => NewValues<bool>(ChannelCount)).ToArray();
        public NotifyValue<bool>[] ExtBypass { get; } = NewValues<bool>(ExtCount);
        public NotifyValue<short> AecLevel { get; } = new NotifyValue<short> { Value = 160 };
        public NotifyValue<short> AecNsLevel { get; } = new NotifyValue<short>();
    }

    /// <summary>
    /// The values of the input-side suppressors, which mix their inputs and claim the sources of
    /// the ducker and SPL.
    /// </summary>
    public abstract class InMixerViewData : MixerViewData
    {
        public NotifyValue<bool>[] MixerValues { get; } = NewValues<bool>(ChannelCount);
        public NotifyValue<bool>[] InAncMixerValues { get; } = NewValues<bool>(ChannelCount);
        public NotifyValue<bool>[] InDuckerMixerValues { get; } = NewValues<bool>(ChannelCount);
        public NotifyValue<string>[] InputChanName { get; } = NewValues<string>(ChannelCount);
        public NotifyValue<bool> ByPass { get; } = new NotifyValue<bool>();
    }

    public class InAfcMixerViewData : InMixerViewData
    {
        public NotifyValue<short> AfcLevel { get; } = new NotifyValue<short>();
        public NotifyValue<short> AfcType { get; } = new NotifyValue<short>();
        public List<EQFilterItem> EQFilter { get; } = new List<EQFilterItem>();
    }

    public class EQFilterItem
    {
        public NotifyValue<short> FType { get; } = new NotifyValue<short>();
        public NotifyValue<float> Gain { get; } = new NotifyValue<float>();
        public NotifyValue<float> Freq { get; } = new NotifyValue<float>();
        public NotifyValue<float> QValue { get; } = new NotifyValue<float>();
    }

    public class InAnsMixerViewData : InMixerViewData
    {
        public NotifyValue<short> AnsLevel { get; } = new NotifyValue<short> { Value = 6 };
    }

    /// <summary>
    /// The whole mixing matrix, MixerValues[row][column]. Row 17 is TEL; columns 16, 17 and 18
    /// are the feedback, noise suppression and echo cancelling blocks.
    /// </summary>
    public class AllMixerViewData : IViewData
    {
        public NotifyValue<bool>[][] MixerValues { get; } =
            Enumerable.Range(0, 18).Select(i => MixerViewData.NewValues<bool>(19)).ToArray();
        public NotifyValue<bool>[] ExtBypass { get; } = MixerViewData.NewValues<bool>(AecViewData.ExtCount);
        public NotifyValue<bool>[][] ExtMixer { get; } = Enumerable.Range(0, AecViewData.ExtCount)
            .Select(i => MixerViewData.NewValues<bool>(MixerViewData.ChannelCount)).ToArray();
    }
}

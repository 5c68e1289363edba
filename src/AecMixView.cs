/*
 * Draws and drives an echo-cancellation routing grid. The user control paints its own toggle
 * buttons for local, remote and output channels, the Dante channels, three block buttons (auto
 * mixer, ducker and SPL), USB and TEL, and shows two drop-downs for the AEC and noise levels. The
 * ViewData setter binds each button to a NotifyValue<bool> of an AecViewData, so a click flips the
 * model value and the model's change events repaint the button and recompute which buttons may be
 * used. The enable rules keep a channel local or remote but not both, lock inputs that feed a
 * block routed locally, and disable the outputs when no input is routed. A channel disabled by
 * these rules has its checked state stored in _saveStatus or _saveDanteStatus and written back
 * when it is enabled again. AutoLayOut and UiInit size the control and place every button from the
 * module's channel counts, and ChangeLanguage relabels everything from resources.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Ixdenex.app.Configuration;
using Ixdenex.app.Lib;
using Ixdenex.app.Properties;
using Ixdenex.app.Service;
using Ixdenex.bas.Configuration;
using Ixdenex.bas.Helper;
using Ixdenex.bas.Manager;
using Ixdenex.bas.NetData;
using Ixdenex.gui;
using Ixdenex.gui.Lib;
using Ixdenex.gui.UserControls;

namespace Ixdenex.app.View.SimpleView
{
    public partial class AecMixView : BaseView
    {
        /// <summary>
        /// Every clickable button, in the order they are painted and hit-tested. GetMixButton
        /// returns the first visible button in this order whose rectangle contains the click, so a
        /// hidden button never takes the click of a visible one that shares its rectangle.
        /// </summary>
        private readonly List<MixButton> _allButtonList = new List<MixButton>();
        /// <summary>
        /// Local-input column. Indices 0–15 are the input channels, 16 is the auto-mixer block, 17
        /// the ducker and 18 the SPL button. For block k (k = index − 16), LocalMixerValues[16 + k]
        /// says whether the block is routed locally, ExtMixerValues[k] lists its source inputs and
        /// ExtBypass[k] its bypass.
        /// </summary>
        private readonly List<MixButton> _checkedButtonList;
        /// <summary>
        /// Local output column: 16 buttons bound to LocalOutMixerValues, enabled and disabled all
        /// together by IsOutButtonEnabled.
        /// </summary>
        private readonly List<MixButton> _checkedOutButtonList;
        /// <summary>
        /// Dante input column, bound to DanteMixerValues[0..15]. Only the first InDigitChnNum
        /// buttons are made visible and bound.
        /// </summary>
        private readonly List<MixButton> _danteInBtnList;
        /// <summary>
        /// Dante output column, bound to DanteOutMixerValues. Only the first OutDigitChnNum buttons
        /// are visible and bound.
        /// </summary>
        private readonly List<MixButton> _danteOutBtnList;
        /// <summary>
        /// Dante remote-input column, bound to DanteRemoteMixerValues. A Dante channel checked here
        /// disables the same channel in _danteInBtnList, and the reverse also holds.
        /// </summary>
        private readonly List<MixButton> _danteRtmInBtnList;
        /// <summary>
        /// Maps each AEC level value (160, 300 or 500) to its localized name. UpdateData and
        /// ChangeLanguage rebuild it.
        /// </summary>
        private readonly Dictionary<int, string> _levelDic = new Dictionary<int, string>();
        /// <summary>
        /// Maps each noise level value (0, 6, 12 and so on, in steps of 6) to its localized name.
        /// UpdateData and ChangeLanguage rebuild it.
        /// </summary>
        private readonly Dictionary<int, string> _levelNsDic = new Dictionary<int, string>();
        /// <summary>
        /// Remote input column: 16 buttons on RemoteMixerValues. Button i here and
        /// _checkedButtonList[i] exclude each other, so a channel is routed either locally or
        /// remotely.
        /// </summary>
        private readonly List<MixButton> _remoteCheckedList;
        /// <summary>
        /// Per Dante input, the local checked state saved when an enable rule disables the button.
        /// It is written back when the button becomes enabled again.
        /// </summary>
        private readonly bool[] _saveDanteStatus = new bool[17];
        /// <summary>
        /// Per analog input, the local checked state saved when an enable rule disables the button.
        /// It is restored when the button is enabled again.
        /// </summary>
        private readonly bool[] _saveStatus = new bool[17];
        /// <summary>
        /// Button captions by position. UiInit picks from this array, and on an IsUnNormal module
        /// it skips four entries for the upper half.
        /// </summary>
        private readonly string[] disText = new[]
        {
            "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15", "16"
        };

        /// <summary>
        /// The TEL button.
        /// </summary>
        private MixButton checkedButton_TEL;

        /// <summary>
        /// The USB button.
        /// </summary>
        private MixButton checkedButton_USB;

        /// <summary>
        /// Shared mixer data, looked up again on every ViewData set. TEL is bound to its
        /// MixerValues[17][18], and the local output, USB and TEL buttons are bound only when it is
        /// found.
        /// </summary>
        private AllMixerViewData _allMixerViewData;
        /// <summary>
        /// The bound data, or null while the view is unbound. DrawMixerButton draws no buttons
        /// while it is null.
        /// </summary>
        private AecViewData _localAecMixerData;

        /// <summary>
        /// Recomputed by AutoLayOut as "has Dante and has a double DSP". It decides whether the
        /// three Dante columns get room and whether their labels show.
        /// </summary>
        private bool _isHaveDante1616 = true;
        /// <summary>
        /// Default AEC level names. UpdateData replaces them with the comma-separated resource
        /// list.
        /// </summary>
        private string[] _levelName =
        {
            "128ms",
            "256ms",
            "512ms"
        };

        /// <summary>
        /// Default noise level names. UpdateData replaces them with the comma-separated resource
        /// list.
        /// </summary>
        private string[] _levelNsName =
        {
            "0dB",
            "6dB",
            "12dB",
            "18dB",
            "24dB",
            "30dB"
        };

        /// <summary>
        /// Point of the last mouse-down in client coordinates. GetMixButton reads it.
        /// </summary>
        private Point _curPoint;

        #region Constructor, Destructor

        /// <summary>
        /// Initializes a new instance of the <see cref="AecMixView" /> class.
        /// </summary>
        public AecMixView() : base(EViewType.AFIn, true)
        {
            // Creates the designer controls, so the two combo boxes exist before their fonts are
            // set.
            InitializeComponent();
            comboBox_level.SetFont(DevManager.GlobalFont);
            comboBox_ns_level.SetFont(DevManager.GlobalFont);
            _checkedButtonList = new List<MixButton>();
            // Nineteen local-input buttons. When i < 8 the button gets InIndex 0 and OutIndex i,
            // otherwise InIndex 1 and OutIndex i − 8. For example, i = 10 gives (1, 2) and i = 18
            // gives (1, 10). Each column built below uses the same mapping.
            for (var i = 0; i < 19; i++)
            {
                var button = new MixButton();
                button.InIndex = i < 8 ? 0 : 1;
                button.OutIndex = i < 8 ? i : i - 8;
                _checkedButtonList.Add(button);
            }
            // The order of these AddRange calls fixes _allButtonList: local inputs, remote, local
            // outputs, Dante in, Dante out, Dante remote in, then TEL and USB. That order is both
            // the paint order and the hit-test order.
            _allButtonList.AddRange(_checkedButtonList);

            _remoteCheckedList = new List<MixButton>();
            for (var i = 0; i < 16; i++)
            {
                var button = new MixButton();
                button.InIndex = i < 8 ? 0 : 1;
                button.OutIndex = i < 8 ? i : i - 8;
                _remoteCheckedList.Add(button);
            }
            _allButtonList.AddRange(_remoteCheckedList);

            _checkedOutButtonList = new List<MixButton>();
            for (var i = 0; i < 16; i++)
            {
                var button = new MixButton();
                button.InIndex = i < 8 ? 0 : 1;
                button.OutIndex = i < 8 ? i : i - 8;
                _checkedOutButtonList.Add(button);
            }
            _allButtonList.AddRange(_checkedOutButtonList);

            _danteInBtnList = new List<MixButton>();
            for (var i = 0; i < 16; i++)
            {
                var button = new MixButton();
                button.InIndex = i < 8 ? 0 : 1;
                button.OutIndex = i < 8 ? i : i - 8;
                _danteInBtnList.Add(button);
            }
            _allButtonList.AddRange(_danteInBtnList);

            _danteOutBtnList = new List<MixButton>();
            for (var i = 0; i < 16; i++)
            {
                var button = new MixButton();
                button.InIndex = i < 8 ? 0 : 1;
                button.OutIndex = i < 8 ? i : i - 8;
                _danteOutBtnList.Add(button);
            }
            _allButtonList.AddRange(_danteOutBtnList);

            _danteRtmInBtnList = new List<MixButton>();
            for (var i = 0; i < 16; i++)
            {
                var button = new MixButton();
                button.InIndex = i < 8 ? 0 : 1;
                button.OutIndex = i < 8 ? i : i - 8;
                _danteRtmInBtnList.Add(button);
            }
            _allButtonList.AddRange(_danteRtmInBtnList);

            // TEL and USB have no pictures. They are filled with CheckedColor when checked and
            // drawn with a highlight, as UpdateBtn and DrawMixerButton do for buttons with
            // IsShowPic off.
            checkedButton_TEL = new MixButton();
            checkedButton_TEL.IsShowPic = false;
            checkedButton_TEL.CheckedColor = Color.FromArgb(216, 147, 158);
            checkedButton_USB = new MixButton();
            checkedButton_USB.IsShowPic = false;
            checkedButton_USB.CheckedColor = Color.FromArgb(216, 147, 158);

            // Added last, so they paint over any earlier button they overlap and lose a hit test
            // to an earlier visible button.
            _allButtonList.Add(checkedButton_TEL);
            _allButtonList.Add(checkedButton_USB);

            // Buttons are placed before the combo data sources are filled. The mouse handler is
            // attached last, after every button exists.
            AutoLayOut();
            UpdateData();
            MouseDown += MixerView_MouseDown;
        }

        /// <summary>
        /// Toggles the model value of the button under the mouse.
        /// </summary>
        private void MixerView_MouseDown(object sender, MouseEventArgs e)
        {
            // Clicks are ignored while the controls are locked or when the user is not an admin.
            if (Win32.LockControl || !Win32.IsAdmin)
            {
                return;
            }
            _curPoint = new Point(e.X, e.Y);
            // GetMixButton reads _curPoint, so the point has to be stored first.
            var button = GetMixButton();
            if (button != null)
            {
                // Disabled buttons and buttons not yet bound to a value (IsChecked null) ignore
                // the click.
                if (!button.Enabled)
                {
                    return;
                }
                if (button.IsChecked == null)
                {
                    return;
                }
                // The model value is flipped, not a flag on the button. Its change event runs the
                // rule handlers subscribed in ViewData, then AllButtonList_IsChecked_Changed to
                // redraw, then localAECMixerData_PropertyChanged to recompute every enable.
                button.IsChecked.Value = !button.IsChecked.Value;
                Invalidate();
            }
        }

        private MixButton GetMixButton()
        {
            // Returns the first visible button whose rectangle contains the point, or null when
            // the click is outside every visible button.
            return _allButtonList.Find(d => d.Visible && d.MixRect.Contains(_curPoint));
        }

        #endregion Constructor, Destructor

        #region Properties

        /// <summary>
        /// Setting a new AecViewData detaches every handler from the old data, binds each button to
        /// a model value, attaches the handlers, and runs the enable rules once. Setting null only
        /// detaches. Setting the same instance again changes nothing but the refreshed
        /// _allMixerViewData.
        /// </summary>
        public override IViewData ViewData
        {
            get { return _localAecMixerData; }
            set
            {
                // Refetched on every set, even when the same data is passed and nothing else is
                // rebound.
                _allMixerViewData = GetAllMixerViewData();
                if (_localAecMixerData != value)
                {
                    // Runs while _localAecMixerData still holds the old data, so the BindValue
                    // handlers are removed from the object they were added to.
                    UnBindValue();
                    if (_localAecMixerData != null)
                    {
                        // Every subscription the setter adds below is removed here from the old
                        // data, list by list, including the second handler on the local, remote
                        // and Dante lists.
                        foreach (var values in _localAecMixerData.ExtMixerValues)
                        {
                            foreach (var item in values)
                            {
                                item.PropertyChanged -= ExtMixerValues_PropertyChanged;
                            }
                        }
                        foreach (var item in _localAecMixerData.LocalMixerValues)
                        {
                            item.PropertyChanged -= LocalMixerValues_PropertyChanged;
                            item.PropertyChanged -= localAECMixerData_PropertyChanged;
                        }
                        foreach (var item in _localAecMixerData.RemoteMixerValues)
                        {
                            item.PropertyChanged -= RemoteMixerValues_PropertyChanged;
                            item.PropertyChanged -= localAECMixerData_PropertyChanged;
                        }
                        foreach (var item in _localAecMixerData.ExtBypass)
                        {
                            item.PropertyChanged -= ExtMixerBypass_PropertyChanged;
                        }
                        _localAecMixerData.InDuckerRouter.PropertyChanged -= InDuckerMixerView_PropertyChanged;
                        _localAecMixerData.InAncRouter.PropertyChanged -= InANCMixerView_PropertyChanged;
                        foreach (var item in _localAecMixerData.DanteMixerValues)
                        {
                            if (item != null)
                            {
                                item.PropertyChanged -= DanteMixerValues_PropertyChanged;
                                item.PropertyChanged -= localAECMixerData_PropertyChanged;
                            }
                        }
                        foreach (var item in _localAecMixerData.DanteRemoteMixerValues)
                        {
                            if (item != null)
                            {
                                item.PropertyChanged -= Dante_RemoteMixerValues_PropertyChanged;
                                item.PropertyChanged -= localAECMixerData_PropertyChanged;
                            }
                        }
                        _localAecMixerData.AecLevel.PropertyChanged -= AECLevel_PropertyChanged;
                        _localAecMixerData.AecNsLevel.PropertyChanged -= AECNsLevel_PropertyChanged;
                        // Each bound button's value loses the redraw handler, so a stale data
                        // object can no longer repaint this view.
                        foreach (var button in _allButtonList)
                        {
                            if (button.IsChecked != null)
                                button.IsChecked.PropertyChanged -= AllButtonList_IsChecked_Changed;
                        }
                    }
                    // A value that is not an AecViewData leaves the view unbound, the same as
                    // null.
                    _localAecMixerData = value as AecViewData;
                    if (_localAecMixerData != null)
                    {
                        // The first 16 indices pair local input i with remote input i.
                        for (var index = 0; index < _remoteCheckedList.Count; index++)
                        {
                            _checkedButtonList[index].IsChecked = _localAecMixerData.LocalMixerValues[index];
                            _remoteCheckedList[index].IsChecked = _localAecMixerData.RemoteMixerValues[index];
                        }
                        // Indices 16–18 are bound to LocalMixerValues[16..18]. Each is enabled
                        // only when its block has at least one source. For example, index 17 is
                        // enabled when any entry of ExtMixerValues[1] is true.
                        for (var index = _remoteCheckedList.Count; index < _checkedButtonList.Count; index++)
                        {
                            _checkedButtonList[index].IsChecked = _localAecMixerData.LocalMixerValues[index];
                            _checkedButtonList[index].Enabled =
                                Array.Exists(_localAecMixerData.ExtMixerValues[index - _remoteCheckedList.Count], v => v.Value);
                        }
                        // Buttons 17 and 18 are then rebound to DuckerMixerValues and
                        // SplMixerValues, replacing the LocalMixerValues binding just made. Button
                        // 16 keeps LocalMixerValues[16].
                        _checkedButtonList[17].IsChecked = _localAecMixerData.DuckerMixerValues;
                        _checkedButtonList[18].IsChecked = _localAecMixerData.SplMixerValues;
                        // Dante buttons beyond InDigitChnNum are hidden and their IsChecked is
                        // left as it was. For example, with 8 digital inputs, buttons 8–15 are
                        // hidden.
                        for (var index = 0; index < _danteInBtnList.Count; index++)
                        {
                            _danteInBtnList[index].Visible = index < BasicConfig.ModuleInfo.InDigitChnNum;
                            if (index < BasicConfig.ModuleInfo.InDigitChnNum)
                            {
                                _danteInBtnList[index].IsChecked = _localAecMixerData.DanteMixerValues[index];
                            }
                        }
                        for (var index = 0; index < _danteRtmInBtnList.Count; index++)
                        {
                            _danteRtmInBtnList[index].Visible = index < BasicConfig.ModuleInfo.InDigitChnNum;
                            if (index < BasicConfig.ModuleInfo.InDigitChnNum)
                            {
                                _danteRtmInBtnList[index].IsChecked = _localAecMixerData.DanteRemoteMixerValues[index];
                            }
                        }
                        // The Dante output column follows OutDigitChnNum in the same way.
                        for (var index = 0; index < _danteOutBtnList.Count; index++)
                        {
                            _danteOutBtnList[index].Visible = index < BasicConfig.ModuleInfo.OutDigitChnNum;
                            if (index < BasicConfig.ModuleInfo.OutDigitChnNum)
                            {
                                _danteOutBtnList[index].IsChecked = _localAecMixerData.DanteOutMixerValues[index];
                            }
                        }
                        // USB, TEL and the local outputs are bound only when the shared mixer data
                        // was found.
                        if (_allMixerViewData != null)
                        {
                            checkedButton_USB.IsChecked = _localAecMixerData.UsbMixerValue;
                            checkedButton_TEL.IsChecked = _allMixerViewData.MixerValues[17][18];
                            for (var i = 0; i < _checkedOutButtonList.Count; i++)
                            {
                                // Visible up to OutChnnNum. On an IsUnNormal module the next
                                // statement overrides this and shows 0–3 and 8–15 whatever the
                                // count. For example, i = 5 is hidden and i = 12 is shown.
                                _checkedOutButtonList[i].Visible = i < BasicConfig.ModuleInfo.OutChnnNum;
                                _checkedOutButtonList[i].IsChecked = _localAecMixerData.LocalOutMixerValues[i];
                                if (BasicConfig.ModuleInfo.IsUnNormal)
                                {
                                    _checkedOutButtonList[i].Visible = 0 <= i && i < 4 || 8 <= i;
                                }
                            }
                        }
                        // Any change in a block's source list re-runs the block and input enable
                        // rules in ExtMixerValues_PropertyChanged.
                        foreach (var values in _localAecMixerData.ExtMixerValues)
                        {
                            foreach (var item in values)
                            {
                                item.PropertyChanged += ExtMixerValues_PropertyChanged;
                            }
                        }
                        foreach (var item in _localAecMixerData.LocalMixerValues)
                        {
                            item.PropertyChanged += LocalMixerValues_PropertyChanged;
                            // Called with null event arguments to apply the current state once.
                            // localAECMixerData_PropertyChanged is not attached yet, so values
                            // cleared here do not start the global enable pass early.
                            LocalMixerValues_PropertyChanged(item, null);
                        }
                        foreach (var item in _localAecMixerData.RemoteMixerValues)
                        {
                            item.PropertyChanged += RemoteMixerValues_PropertyChanged;
                        }
                        foreach (var item in _localAecMixerData.ExtBypass)
                        {
                            item.PropertyChanged += ExtMixerBypass_PropertyChanged;
                        }
                        foreach (var item in _localAecMixerData.DanteMixerValues)
                        {
                            if (item != null)
                            {
                                item.PropertyChanged += DanteMixerValues_PropertyChanged;
                                // Applies the current Dante state once, the same way as for the
                                // local values above.
                                DanteMixerValues_PropertyChanged(item, null);
                            }
                        }
                        foreach (var item in _localAecMixerData.DanteRemoteMixerValues)
                        {
                            if (item != null)
                            {
                                item.PropertyChanged += Dante_RemoteMixerValues_PropertyChanged;
                            }
                        }
                        _localAecMixerData.InDuckerRouter.PropertyChanged += InDuckerMixerView_PropertyChanged;
                        _localAecMixerData.InAncRouter.PropertyChanged += InANCMixerView_PropertyChanged;

                        // Removed first so that setting the combo values and adding the handler
                        // below leave exactly one subscription per level value.
                        _localAecMixerData.AecLevel.PropertyChanged -= AECLevel_PropertyChanged;
                        _localAecMixerData.AecNsLevel.PropertyChanged -= AECNsLevel_PropertyChanged;

                        // The combo boxes are given the model level values themselves.
                        comboBox_level.Value = _localAecMixerData.AecLevel;
                        comboBox_ns_level.Value = _localAecMixerData.AecNsLevel;
                        _localAecMixerData.AecLevel.PropertyChanged += AECLevel_PropertyChanged;
                        _localAecMixerData.AecNsLevel.PropertyChanged += AECNsLevel_PropertyChanged;

                        // Selects the combo items that match the current model levels.
                        AECNsLevel_PropertyChanged(null, null);
                        AECLevel_PropertyChanged(null, null);

                        // The -= before += keeps exactly one redraw subscription per value, even
                        // if one value is reached through more than one button.
                        for (var i = 0; i < _allButtonList.Count; i++)
                        {
                            if (_allButtonList[i].IsChecked != null)
                            {
                                _allButtonList[i].IsChecked.PropertyChanged -= AllButtonList_IsChecked_Changed;
                                _allButtonList[i].IsChecked.PropertyChanged += AllButtonList_IsChecked_Changed;
                            }
                        }
                    }
                    // Sets button visibility from module info. It also runs when the view is being
                    // unbound.
                    UpdateUi();
                    // Attached after the per-list rule handlers. On a change, multicast order runs
                    // the specific rule and the redraw first, and then the global enable pass.
                    if (_localAecMixerData != null)
                    {
                        foreach (var item in _localAecMixerData.LocalMixerValues)
                        {
                            item.PropertyChanged += localAECMixerData_PropertyChanged;
                        }
                        foreach (var item in _localAecMixerData.RemoteMixerValues)
                        {
                            item.PropertyChanged += localAECMixerData_PropertyChanged;
                        }
                        foreach (var item in _localAecMixerData.DanteMixerValues)
                        {
                            if (item != null)
                                item.PropertyChanged += localAECMixerData_PropertyChanged;
                        }
                        foreach (var item in _localAecMixerData.DanteRemoteMixerValues)
                        {
                            if (item != null)
                                item.PropertyChanged += localAECMixerData_PropertyChanged;
                        }
                    }
                    // The close box is shown only when the module has no ANS.
                    IsShowCloseBox = !BasicConfig.ModuleInfo.IsHaveANS;
                    // Recomputes the layout from the current module info, then attaches the
                    // BindValue handlers.
                    AutoLayOut();
                    BindValue();
                    // Input enables run first because they may clear local values, and
                    // IsOutButtonEnabled decides output enables from those values.
                    IsInButtonEnabled();
                    IsOutButtonEnabled();
                    // Applies the ducker and SPL block rules once. Each also runs
                    // IsInButtonEnabled and IsOutButtonEnabled again.
                    InDuckerMixerView_PropertyChanged(null, null);
                    InANCMixerView_PropertyChanged(null, null);
                }
            }
        }

        /// <summary>
        /// The getter always fetches fresh data through GetAllMixerViewData instead of returning
        /// the field. The setter only stores the field, and the next ViewData set overwrites it.
        /// </summary>
        public AllMixerViewData AllMixerViewData
        {
            get { return GetAllMixerViewData(); }
            set
            {
                if (_allMixerViewData != value)
                {
                    _allMixerViewData = value;
                }
            }
        }

        #endregion

        #region Public methods

        public override void SetView(EViewType inOrOut)
        {
            base.SetView(inOrOut);
            // After the base class switches views, the background colour is taken from the system
            // config's input-view colour.
            BackColor = ConfigHelper.GetColor(Configuration.DeviceConfig.SysConfig.InViewColor);
        }

        /// <summary>
        /// Fills both combo boxes. Each item pairs a localized name with a boxed short value, and
        /// the matching dictionary maps that value back to the name.
        /// </summary>
        private void UpdateData()
        {
			_levelDic.Clear();
            // Names are split on commas with empty entries dropped, and paired by position with
            // levelValues, so the first name goes with 160. The resource is expected to hold at
            // most three names, one per value.
            _levelName = Resources.InAECView_AECLevel.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            var levelItems = new List<DropDownPair<string, object>>();
            var levelValues = new short[]
            {
                160,
                300,
                500
            };
            for (var i = 0; i < _levelName.Length; i++)
            {
                // The value is boxed as a short. AECLevel_PropertyChanged unboxes it with (short),
                // which needs that exact type.
                var item = new DropDownPair<string, object>(_levelName[i], levelValues[i]);
                levelItems.Add(item);
				_levelDic.Add(levelValues[i], _levelName[i]);
			}

            comboBox_level.DataSource = levelItems;

            _levelNsDic.Clear();
            _levelNsName = Resources.InAECView_ANSLevel.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            var nsItems = new List<DropDownPair<string, object>>();
            for (var i = 0; i < _levelNsName.Length; i++)
            {
                // The value i * 6 is cast to short so the unboxing in AECNsLevel_PropertyChanged
                // succeeds. For example, the third name gets 12 and the sixth gets 30.
                var item = new DropDownPair<string, object>(_levelNsName[i], (short)(i * 6));
                nsItems.Add(item);
				_levelNsDic.Add(i * 6, _levelNsName[i]);
			}

            comboBox_ns_level.DataSource = nsItems;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Places the column panels left to right and sets the control width from where the last
        /// panel ends. UiInit runs first so the buttons are positioned with the same Dante setting.
        /// </summary>
        private void AutoLayOut()
        {
            _isHaveDante1616 = BasicConfig.ModuleInfo.IsHaveDante && BasicConfig.ModuleInfo.IsHaveDoubleDsp;
            UiInit();
            var gap = 5;
            var x = 8;
            // Every column panel is given pnlLocalIn's width.
            var panelWidth = pnlLocalIn.Width;
            // With the designer widths of 112 and 143, the first three panels sit at x = 8, 125
            // and 242. Without Dante the level panel sits at 359 and Width becomes 507. With Dante
            // the Dante panels sit at 359, 476 and 593, the level panel at 710, and Width becomes
            // 858.
            pnlLocalIn.Location = new Point(x, 20);
            x = panelWidth + gap + x;
            pnlLocalRtmOut.Location = new Point(x, 20);
            x = panelWidth + gap + x;
            pnlLocalOut.Location = new Point(x, 20);
            x = panelWidth + gap + x;
            // The three Dante panels take space only when _isHaveDante1616 is set. Otherwise the
            // level panel moves left to follow the local output panel.
            if (_isHaveDante1616)
            {
                pnlRemoteIn.Location = new Point(x, 20);
                x = panelWidth + gap + x;
                pnlRtmRemoteIn.Location = new Point(x, 20);
                x = panelWidth + gap + x;
                pnlRemoteOut.Location = new Point(x, 20);
                x = panelWidth + gap + x;
            }
            panelLevel.Location = new Point(x, 20);
            x = panelLevel.Width + gap + x;
            // The control ends one gap after the level panel.
            Width = x;
        }

        /// <summary>
        /// Redraws the one button whose model value changed, then queues a full repaint.
        /// </summary>
        private void AllButtonList_IsChecked_Changed(object sender, PropertyChangedEventArgs e)
        {
            if (sender != null)
            {
                // Only bound buttons are searched. The first one whose IsChecked equals the sender
                // is redrawn, and an unknown sender is ignored.
                var checkedValue = sender as NotifyValue<bool>;
                var buttons = _allButtonList.FindAll(d => d.IsChecked != null);
                var button = buttons.Find(d => d.IsChecked.Equals(checkedValue));
                if (button == null)
                {
                    return;
                }
                // Draws at once through a temporary Graphics that is disposed after use.
                // Invalidate then lets OnPaint redraw everything.
                using (var graphics = CreateGraphics())
                {
                    UpdateBtn(button, graphics);
                }
                Invalidate();
            }
        }

        /// <summary>
        /// Draws a single button with the same rules as DrawMixerButton.
        /// </summary>
        private void UpdateBtn(MixButton mixButton, Graphics drawingContext)
        {
            if (!mixButton.Visible)
            {
                return;
            }
            // Buttons with an empty rectangle have not been laid out yet and are skipped.
            if (mixButton.MixRect.Width <= 0 || mixButton.MixRect.Height <= 0)
            {
                return;
            }
            // Picture mode shows the checked or unchecked picture while enabled, and the disabled
            // picture otherwise.
            if (mixButton.IsShowPic)
            {
                if (mixButton.Enabled)
                {
                    if (mixButton.IsChecked.Value)
                    {
                        drawingContext.DrawImage(mixButton.CheckedBackPic, mixButton.MixRect);
                    }
                    else
                    {
                        drawingContext.DrawImage(mixButton.UnCheckedBackPic, mixButton.MixRect);
                    }
                }
                else
                {
                    // A disabled button with no disabled picture is not drawn at all, caption
                    // included.
                    if (mixButton.UnEnablePic == null)
                    {
                        return;
                    }
                    drawingContext.DrawImage(mixButton.UnEnablePic, mixButton.MixRect);
                }
                // The caption is drawn over the picture.
                FormCommons.UpdateContent(drawingContext, mixButton.MyText, mixButton.MixRect);
            }
            else
            {
                // Colour mode fills the rectangle with the checked or unchecked colour, then lays
                // a translucent highlight on its upper half.
                if (mixButton.Enabled)
                {
                    var color = mixButton.IsChecked.Value ? mixButton.CheckedColor : mixButton.UnCheckedColor;
                    Brush brush = new SolidBrush(color);
                    drawingContext.FillRectangle(brush, mixButton.MixRect);
                    brush.Dispose();
                    // The gradient spans the top half of the whole control starting at (1, 1), not
                    // the button. The shade of a button's highlight therefore depends on where the
                    // button sits vertically in the control. highlightRect limits the fill to the
                    // button's own upper half.
                    var gradientRect = new Rectangle(1, 1, Width, Height / 2);
                    var startColor = Color.FromArgb(204, 255, 255, 249);
                    var endColor = Color.FromArgb(51, 240, 227, 196);
                    var highlightRect = new Rectangle(mixButton.MixRect.X, mixButton.MixRect.Y, mixButton.MixRect.Width,
                        mixButton.MixRect.Height / 2);
                    var gradientBrush = new LinearGradientBrush(gradientRect, startColor, endColor, LinearGradientMode.Vertical);
                    drawingContext.FillRectangle(gradientBrush, highlightRect);
                    gradientBrush.Dispose();
                }
                else
                {
                    // Disabled colour buttons get a flat fill with no highlight.
                    Brush brush = new SolidBrush(mixButton.UnEnabledColor);
                    drawingContext.FillRectangle(brush, mixButton.MixRect);
                    brush.Dispose();
                }
                // Colour-mode captions are centred both ways in the rectangle.
                var format = new StringFormat();
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;
                FormCommons.UpdateContent(drawingContext, mixButton.MyText, mixButton.MixRect, format);
                format.Dispose();
            }
        }

        /// <summary>
        /// Places the column labels and the buttons of every column.
        /// </summary>
        private void UiInit()
        {
			// The column labels sit 115 pixels apart, two pixels right of their button columns:
			// local inputs at 14, remote at 129, outputs at 244, then Dante in, Dante remote in
			// and Dante out.
			label_Local.Location = new Point(14, 22);
			label_Output.Location = new Point(244, 22);
			label_Remote.Location = new Point(129, 22);
			label_DanteInput.Location = new Point(359, 22);
			label_DanteOutput.Location = new Point(589, 22);
			label_DanteRInput.Location = new Point(474, 22);
			// The Dante labels show only when the module has the Dante columns.
			label_DanteInput.Visible = _isHaveDante1616;
			label_DanteOutput.Visible = _isHaveDante1616;
			label_DanteRInput.Visible = _isHaveDante1616;

			// Each column has two sub-columns: leftX for rows 0–7 and rightX, 48 pixels further
			// right, for rows 8–15. Both move 115 pixels right for each new column.
			var leftX = 12;
            var rightX = 60;
            var top = 41;
            var y = top;
            // On an IsUnNormal module, buttons 8–15 take disText[i − 4], so button 8 reads "5" and
            // button 15 reads "12". Buttons 4–7 keep "5" to "8", but UpdateUi hides them, so the
            // visible captions run 1 to 12 without a gap.
            if (BasicConfig.ModuleInfo.IsUnNormal)
            {
                for (var i = 0; i < 16; i++)
                {
                    if (i >= 8)
                    {
                        _checkedOutButtonList[i].MyText = disText[i - 4];
                        _checkedButtonList[i].MyText = disText[i - 4];
                        _remoteCheckedList[i].MyText = disText[i - 4];
                    }
                    else
                    {
                        _checkedOutButtonList[i].MyText = disText[i];
                        _checkedButtonList[i].MyText = disText[i];
                        _remoteCheckedList[i].MyText = disText[i];
                    }
                }
            }
            else
            {
                for (var i = 0; i < 16; i++)
                {
                    _checkedOutButtonList[i].MyText = disText[i];
                    _checkedButtonList[i].MyText = disText[i];
                    _remoteCheckedList[i].MyText = disText[i];
                }
            }
            // With 8 or fewer inputs, a button is 88 pixels wide and uses the "_L" pictures;
            // otherwise it is 40 wide. The Location step that follows still moves rows 8–15 to
            // rightX, and those rows are hidden when InChnnNum is 8 or less.
            for (var index = 0; index < 16; index++)
            {
                if (BasicConfig.ModuleConfig.ModuleInfo.InChnnNum <= 8)
                {
                    _checkedButtonList[index].MixRect = new Rectangle(leftX, y, 88, 25);
                    _checkedButtonList[index].CheckedBackPic = Resources.AFC_MIC5_L;
                    _checkedButtonList[index].UnCheckedBackPic = Resources.AFC_UNSET4_L;
                    _checkedButtonList[index].UnEnablePic = Resources.AFC_MIC3_L;
                }
                else
                {
                    _checkedButtonList[index].MixRect = new Rectangle(rightX, y, 40, 25);
                    _checkedButtonList[index].CheckedBackPic = Resources.AFC_MIC5;
                    _checkedButtonList[index].UnCheckedBackPic = Resources.AFC_UNSET4;
                    _checkedButtonList[index].UnEnablePic = Resources.AFC_MIC3;
                }
                if (index < 8)
                {
                    // Only the position changes; the width chosen above is kept.
                    _checkedButtonList[index].MixRect.Location = new Point(leftX, y);
                }
                else
                {
                    _checkedButtonList[index].MixRect.Location = new Point(rightX, y);
                }
                // Rows are 31 pixels apart, a 25-pixel button plus a 6-pixel gap. After index 7, y
                // returns to top so rows 8–15 fill the second sub-column. Index 7 and index 15
                // both land at 41 + 7 × 31 = 258, and y ends at 289.
                y = index == 7 ? top : y + 31;
            }

            // Buttons 16 and 18 share one rectangle at y = 289 in the left sub-column. UpdateUi
            // always hides 16, so paint and clicks go to 18. Button 17 sits one row lower, at 320.
            _checkedButtonList[16].MixRect = new Rectangle(leftX, y, 88, 25);
            _checkedButtonList[18].MixRect = new Rectangle(leftX, y, 88, 25);
            _checkedButtonList[17].MixRect = new Rectangle(leftX, y + 31, 88, 25);
            // The three blocks have no pictures; they are drawn in colour, as USB and TEL are.
            _checkedButtonList[16].IsShowPic = false;
            _checkedButtonList[17].IsShowPic = false;
            _checkedButtonList[18].IsShowPic = false;

            // Moves on to the remote input column.
            leftX += 115;
            rightX += 115;
            y = top;
            // The remote column repeats the local layout with the IN pictures, sized by the analog
            // input count.
            for (var index = 0; index < _remoteCheckedList.Count; index++)
            {
                if (BasicConfig.ModuleConfig.ModuleInfo.InChnnNum <= 8)
                {
                    _remoteCheckedList[index].MixRect = new Rectangle(leftX, y, 88, 25);
                    _remoteCheckedList[index].CheckedBackPic = Resources.AFC_IN5_L;
                    _remoteCheckedList[index].UnCheckedBackPic = Resources.AFC_UNSET4_L;
                    _remoteCheckedList[index].UnEnablePic = Resources.AFC_MIC3_L;
                }
                else
                {
                    _remoteCheckedList[index].MixRect = new Rectangle(rightX, y, 40, 25);
                    _remoteCheckedList[index].CheckedBackPic = Resources.AEC_IN;
                    _remoteCheckedList[index].UnCheckedBackPic = Resources.AFC_UNSET4;
                    _remoteCheckedList[index].UnEnablePic = Resources.AFC_MIC3;
                }
                if (index < 8)
                {
                    _remoteCheckedList[index].MixRect.Location = new Point(leftX, y);
                }
                else
                {
                    _remoteCheckedList[index].MixRect.Location = new Point(rightX, y);
                }
                y = index == 7 ? top : y + 31;
            }

            leftX += 115;
            rightX += 115;
            y = top;
            // The local output column is sized by the analog output count and uses the speaker
            // pictures.
            for (var index = 0; index < _checkedOutButtonList.Count; index++)
            {
                if (BasicConfig.ModuleConfig.ModuleInfo.OutChnnNum <= 8)
                {
                    _checkedOutButtonList[index].MixRect = new Rectangle(leftX, y, 88, 25);
                    _checkedOutButtonList[index].CheckedBackPic = Resources.AFC_spk4_L;
                    _checkedOutButtonList[index].UnCheckedBackPic = Resources.AFC_UNSET4_L;
                    _checkedOutButtonList[index].UnEnablePic = Resources.AFC_MIC3_L;
                }
                else
                {
                    _checkedOutButtonList[index].MixRect = new Rectangle(rightX, y, 40, 25);
                    _checkedOutButtonList[index].CheckedBackPic = Resources.AFC_spk4;
                    _checkedOutButtonList[index].UnCheckedBackPic = Resources.AFC_UNSET4;
                    _checkedOutButtonList[index].UnEnablePic = Resources.AFC_MIC3;
                }
                if (index < 8)
                {
                    _checkedOutButtonList[index].MixRect.Location = new Point(leftX, y);
                }
                else
                {
                    _checkedOutButtonList[index].MixRect.Location = new Point(rightX, y);
                }
                y = index == 7 ? top : y + 31;
            }

            // USB and TEL sit under the outputs in the left sub-column, at y = 289 and 320.
            checkedButton_USB.MixRect = new Rectangle(leftX, y, 88, 25);
            y += 31;
            checkedButton_TEL.MixRect = new Rectangle(leftX, y, 88, 25);
            leftX += 115;
            rightX += 115;
            y = top;
            // The Dante input column is captioned 1–16 by index and sized by InDigitChnNum.
            for (var index = 0; index < _danteInBtnList.Count; index++)
            {
                _danteInBtnList[index].MyText = (index + 1).ToString();
                if (BasicConfig.ModuleConfig.ModuleInfo.InDigitChnNum <= 8)
                {
                    _danteInBtnList[index].MixRect = new Rectangle(leftX, y, 88, 25);
                    _danteInBtnList[index].CheckedBackPic = Resources.AFC_MIC5_L;
                    _danteInBtnList[index].UnCheckedBackPic = Resources.AFC_UNSET4_L;
                    _danteInBtnList[index].UnEnablePic = Resources.AFC_MIC3_L;
                }
                else
                {
                    _danteInBtnList[index].MixRect = new Rectangle(rightX, y, 40, 25);
                    _danteInBtnList[index].CheckedBackPic = Resources.AFC_MIC5;
                    _danteInBtnList[index].UnCheckedBackPic = Resources.AFC_UNSET4;
                    _danteInBtnList[index].UnEnablePic = Resources.AFC_MIC3;
                }

                if (index < 8)
                {
                    _danteInBtnList[index].MixRect.Location = new Point(leftX, y);
                }
                else
                {
                    _danteInBtnList[index].MixRect.Location = new Point(rightX, y);
                }
                y = index == 7 ? top : y + 31;
            }

            leftX += 115;
            rightX += 115;
            y = top;
            // The Dante remote-input column is captioned 1–16 and uses the IN pictures. Its width
            // is chosen by OutDigitChnNum.
            for (var index = 0; index < _danteRtmInBtnList.Count; index++)
            {
                _danteRtmInBtnList[index].MyText = (index + 1).ToString();
                if (BasicConfig.ModuleConfig.ModuleInfo.OutDigitChnNum <= 8)
                {
                    _danteRtmInBtnList[index].MixRect = new Rectangle(leftX, y, 88, 25);
                    _danteRtmInBtnList[index].CheckedBackPic = Resources.AFC_IN5_L;
                    _danteRtmInBtnList[index].UnCheckedBackPic = Resources.AFC_UNSET4_L;
                    _danteRtmInBtnList[index].UnEnablePic = Resources.AFC_MIC3_L;
                }
                else
                {
                    _danteRtmInBtnList[index].MixRect = new Rectangle(rightX, y, 40, 25);
                    _danteRtmInBtnList[index].CheckedBackPic = Resources.AEC_IN;
                    _danteRtmInBtnList[index].UnCheckedBackPic = Resources.AFC_UNSET4;
                    _danteRtmInBtnList[index].UnEnablePic = Resources.AFC_MIC3;
                }

                if (index < 8)
                {
                    _danteRtmInBtnList[index].MixRect.Location = new Point(leftX, y);
                }
                else
                {
                    _danteRtmInBtnList[index].MixRect.Location = new Point(rightX, y);
                }
                y = index == 7 ? top : y + 31;
            }

            leftX += 115;
            rightX += 115;
            y = top;
            // The Dante output column is captioned 1–16 and sized by OutDigitChnNum.
            for (var index = 0; index < _danteOutBtnList.Count; index++)
            {
                _danteOutBtnList[index].MyText = (index + 1).ToString();
                if (BasicConfig.ModuleConfig.ModuleInfo.OutDigitChnNum <= 8)
                {
                    _danteOutBtnList[index].MixRect = new Rectangle(leftX, y, 88, 25);
                    _danteOutBtnList[index].CheckedBackPic = Resources.AFC_spk4_L;
                    _danteOutBtnList[index].UnCheckedBackPic = Resources.AFC_UNSET4_L;
                    _danteOutBtnList[index].UnEnablePic = Resources.AFC_MIC3_L;
                }
                else
                {
                    _danteOutBtnList[index].MixRect = new Rectangle(rightX, y, 40, 25);
                    _danteOutBtnList[index].CheckedBackPic = Resources.AFC_spk4;
                    _danteOutBtnList[index].UnCheckedBackPic = Resources.AFC_UNSET4;
                    _danteOutBtnList[index].UnEnablePic = Resources.AFC_MIC3;
                }

                if (index < 8)
                {
                    _danteOutBtnList[index].MixRect.Location = new Point(leftX, y);
                }
                else
                {
                    _danteOutBtnList[index].MixRect.Location = new Point(rightX, y);
                }
                y = index == 7 ? top : y + 31;
            }
            // Places the two hidden divider panels between the first three columns.
            uPanel1.Location = new Point(117, 30);
            uPanel2.Location = new Point(232, 30);
        }

        /// <summary>
        /// Every subscription added here must be matched in UnBindValue. InAncRouter and
        /// InDuckerRouter are also subscribed in the ViewData setter, so each of their handlers is
        /// attached twice.
        /// </summary>
        private void BindValue()
        {
            // Wires the block values and the auto-mixer membership to the handlers that re-run the
            // block and enable rules.
            if (_localAecMixerData != null)
            {
                _localAecMixerData.DuckerMixerValues.PropertyChanged += InDuckerMixerView_PropertyChanged;
                _localAecMixerData.DuckerMixerValues.PropertyChanged += InAutoMixerView_PropertyChanged;
                _localAecMixerData.SplMixerValues.PropertyChanged += InANCMixerView_PropertyChanged;
                _localAecMixerData.InAncRouter.PropertyChanged += InANCMixerView_PropertyChanged;
                _localAecMixerData.InDuckerRouter.PropertyChanged += InDuckerMixerView_PropertyChanged;
                for (var i = 0; i < _localAecMixerData.InAutoMixerValues.Length; i++)
                {
                    _localAecMixerData.InAutoMixerValues[i].PropertyChanged += InAutoMixerView_PropertyChanged;
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The base background is painted first, so the buttons end up on top.
            base.OnPaint(e);
            DrawMixerButton(e.Graphics);
            e.Dispose();
        }

        /// <summary>
        /// Paints every visible button in _allButtonList order, so a later button covers an earlier
        /// one where they overlap. Nothing is drawn while no data is bound.
        /// </summary>
        private void DrawMixerButton(Graphics drawingContext)
        {
            if (_localAecMixerData != null)
            {
                for (var i = 0; i < _allButtonList.Count; i++)
                {
                    if (_allButtonList[i].Visible)
                    {
                        if (_allButtonList[i].IsShowPic)
                        {
                            if (_allButtonList[i].Enabled)
                            {
                                if (_allButtonList[i].IsChecked.Value)
                                {
                                    drawingContext.DrawImage(_allButtonList[i].CheckedBackPic, _allButtonList[i].MixRect);
                                }
                                else
                                {
                                    drawingContext.DrawImage(_allButtonList[i].UnCheckedBackPic, _allButtonList[i].MixRect);
                                }
                            }
                            else
                            {
                                // As in UpdateBtn, a disabled picture button with no disabled
                                // picture is skipped entirely, caption included.
                                if (_allButtonList[i].UnEnablePic == null)
                                {
                                    continue;
                                }
                                drawingContext.DrawImage(_allButtonList[i].UnEnablePic, _allButtonList[i].MixRect);
                            }
                            FormCommons.UpdateContent(drawingContext, _allButtonList[i].MyText,
                                _allButtonList[i].MixRect);
                        }
                        else
                        {
                            if (_allButtonList[i].Enabled)
                            {
                                var color = _allButtonList[i].IsChecked.Value
                                    ? _allButtonList[i].CheckedColor
                                    : _allButtonList[i].UnCheckedColor;
                                Brush brush = new SolidBrush(color);
                                drawingContext.FillRectangle(brush, _allButtonList[i].MixRect);
                                brush.Dispose();
                                // Same gradient as in UpdateBtn: its rectangle spans the control's
                                // upper half, and the fill is clipped to the button's upper half.
                                var gradientRect = new Rectangle(1, 1, Width, Height / 2);
                                var startColor = Color.FromArgb(204, 255, 255, 249);
                                var endColor = Color.FromArgb(51, 240, 227, 196);
                                var highlightRect = new Rectangle(_allButtonList[i].MixRect.X, _allButtonList[i].MixRect.Y,
                                    _allButtonList[i].MixRect.Width, _allButtonList[i].MixRect.Height / 2);
                                var gradientBrush = new LinearGradientBrush(gradientRect, startColor, endColor,
                                    LinearGradientMode.Vertical);
                                drawingContext.FillRectangle(gradientBrush, highlightRect);
                                gradientBrush.Dispose();
                            }
                            else
                            {
                                Brush brush = new SolidBrush(_allButtonList[i].UnEnabledColor);
                                drawingContext.FillRectangle(brush, _allButtonList[i].MixRect);
                                brush.Dispose();
                            }
                            var format = new StringFormat();
                            format.Alignment = StringAlignment.Center;
                            format.LineAlignment = StringAlignment.Center;
                            FormCommons.UpdateContent(drawingContext, _allButtonList[i].MyText, _allButtonList[i].MixRect,
                                format);
                            format.Dispose();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes what BindValue added. It must run while _localAecMixerData still refers to the
        /// data BindValue was called with.
        /// </summary>
        private void UnBindValue()
        {
            if (_localAecMixerData != null)
            {
                _localAecMixerData.DuckerMixerValues.PropertyChanged -= InDuckerMixerView_PropertyChanged;
                _localAecMixerData.DuckerMixerValues.PropertyChanged -= InAutoMixerView_PropertyChanged;
                _localAecMixerData.SplMixerValues.PropertyChanged -= InANCMixerView_PropertyChanged;
                _localAecMixerData.InAncRouter.PropertyChanged -= InANCMixerView_PropertyChanged;
                _localAecMixerData.InDuckerRouter.PropertyChanged -= InDuckerMixerView_PropertyChanged;
                for (var i = 0; i < _localAecMixerData.InAutoMixerValues.Length; i++)
                {
                    _localAecMixerData.InAutoMixerValues[i].PropertyChanged -= InAutoMixerView_PropertyChanged;
                }
            }
        }

        /// <summary>
        /// A Dante input can be used locally only when it is not routed remotely, and not both
        /// auto-mixed and with the ducker routed. For example, with remote off, auto mix on and
        /// ducker off, it stays enabled.
        /// </summary>
        private void Dante_RemoteMixerValues_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (_localAecMixerData != null)
            {
                // The sender is one element of DanteRemoteMixerValues, and its position picks the
                // Dante input button.
                var index = Array.IndexOf(_localAecMixerData.DanteRemoteMixerValues, sender);
                _danteInBtnList[index].Enabled = !(sender as NotifyValue<bool>).Value &&
                                             (!_localAecMixerData.DanteInAutoMixerValues[index].Value ||
                                              !_localAecMixerData.DuckerMixerValues.Value);
            }
        }

        /// <summary>
        /// Selects the noise-level item whose short value equals the model value. When no item
        /// matches, the selection is left unchanged. Callers pass null arguments to resync after
        /// binding or relabelling.
        /// </summary>
        private void AECNsLevel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (_localAecMixerData != null)
            {
                if (((List<DropDownPair<string, object>>)comboBox_ns_level.DataSource).Find(d => (short)d.Value == _localAecMixerData.AecNsLevel.Value) != null)
                {
                    comboBox_ns_level.DropDownSelectItem = ((List<DropDownPair<string, object>>)comboBox_ns_level.DataSource).Find(d => (short)d.Value == _localAecMixerData.AecNsLevel.Value);
                }
            }
        }

        /// <summary>
        /// Selects the AEC-level item whose short value equals the model value. When no item
        /// matches, the selection is left as it was.
        /// </summary>
        private void AECLevel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (_localAecMixerData != null)
            {
                if (((List<DropDownPair<string, object>>)comboBox_level.DataSource).Find(d => (short)d.Value == _localAecMixerData.AecLevel.Value) != null)
                {
                    comboBox_level.DropDownSelectItem = ((List<DropDownPair<string, object>>)comboBox_level.DataSource).Find(d => (short)d.Value == _localAecMixerData.AecLevel.Value);
                }
            }
        }

        /// <summary>
        /// Outputs are usable only when at least one input reaches them. That means a local input
        /// among the first InChnnNum, a Dante input among the first InDigitChnNum, the ducker, or
        /// SPL.
        /// </summary>
        private void IsOutButtonEnabled()
        {
            if (_localAecMixerData != null)
            {
                var danteActive = false;
                // Dante inputs are counted only when the module has analog inputs. The range then
                // takes the first InDigitChnNum Dante values.
                if (BasicConfig.ModuleInfo.InChnnNum > 0)
                {
                    danteActive = _localAecMixerData.DanteMixerValues.ToList().GetRange(0, BasicConfig.ModuleInfo.InDigitChnNum)
                        .Exists(
                            d => d.Value);
                }
                var hasInput = _localAecMixerData.LocalMixerValues.ToList()
                                        .GetRange(0, BasicConfig.ModuleInfo.InChnnNum)
                                        .Exists(
                                            d => d.Value) || danteActive ||
                                        _localAecMixerData.DuckerMixerValues.Value ||
                                        _localAecMixerData.SplMixerValues.Value;
                // Every local and Dante output button is enabled or disabled together, hidden ones
                // included.
                for (var i = 0; i < _checkedOutButtonList.Count; i++)
                {
                    _checkedOutButtonList[i].Enabled = hasInput;
                }
                for (var i = 0; i < _danteOutBtnList.Count; i++)
                {
                    _danteOutBtnList[i].Enabled = hasInput;
                }
                // With no input, the current vertex is marked to send to the device, and the first
                // OutChnnNum local outputs are then cleared. For example, with OutChnnNum 4,
                // outputs 0–3 are cleared and 4–15 keep their values.
                if (!hasInput)
                {
                    if (DevManager.CurrentVertex != null)
                    {
                        DevManager.CurrentVertex.IsSendToDevice = true;
                    }
                    for (var j = 0; j < BasicConfig.ModuleInfo.OutChnnNum; j++)
                    {
                        _checkedOutButtonList[j].IsChecked.Value = false;
                    }
                }
                // USB and TEL follow the same rule as the outputs.
                checkedButton_USB.Enabled = hasInput;
                checkedButton_TEL.Enabled = hasInput;
            }
        }

        /// <summary>
        /// Runs after every local, remote or Dante value change. Inputs are settled first, because
        /// IsOutButtonEnabled reads the local values that IsInButtonEnabled may clear.
        /// </summary>
        private void localAECMixerData_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            IsInButtonEnabled();
            IsOutButtonEnabled();
        }

        /// <summary>
        /// Finds a type named AllMixerViewData in this view's namespace in the executing assembly,
        /// and asks ViewDataService for its instance. The result is null when that instance is not
        /// an AllMixerViewData.
        /// </summary>
        private AllMixerViewData GetAllMixerViewData()
        {
            var viewDataType = Assembly.GetExecutingAssembly().GetType($"{GetType().Namespace}.AllMixerViewData");
            return ViewDataService.GetViewData(viewDataType) as AllMixerViewData;
        }

        /// <summary>
        /// Sets visibility from the module's features and channel counts. Enabled state is left to
        /// the rule handlers.
        /// </summary>
        private void UpdateUi()
        {
            checkedButton_USB.Visible = BasicConfig.ModuleInfo.IsHaveUSB;
            checkedButton_TEL.Visible = BasicConfig.ModuleInfo.IsHaveTEL;

            // The auto-mixer button is always hidden. Button 18 in the same rectangle therefore
            // takes its clicks.
            _checkedButtonList[16].Visible = false;
            // Ducker and SPL show only when the module has that feature and no auto mixer.
            _checkedButtonList[17].Visible = BasicConfig.ModuleInfo.IsHaveDuck && !BasicConfig.ModuleInfo.IsHaveAutoMixer;
            _checkedButtonList[18].Visible = BasicConfig.ModuleInfo.IsHaveSPL && !BasicConfig.ModuleInfo.IsHaveAutoMixer;
            // Inputs show up to InChnnNum. On an IsUnNormal module they show for 0–3 and 8–15
            // whatever the count, the same rule as for the outputs.
            for (var i = 0; i < _remoteCheckedList.Count; i++)
            {
                _checkedButtonList[i].Visible = BasicConfig.ModuleInfo.InChnnNum > i;
                _remoteCheckedList[i].Visible = BasicConfig.ModuleInfo.InChnnNum > i;
                if (BasicConfig.ModuleInfo.IsUnNormal)
                {
                    _checkedButtonList[i].Visible = 0 <= i && i < 4 || 8 <= i;
                    _remoteCheckedList[i].Visible = 0 <= i && i < 4 || 8 <= i;
                }
            }
        }

        /// <summary>
        /// Runs when a block's bypass changes. The sender's position in ExtBypass is the block
        /// number.
        /// </summary>
        private void ExtMixerBypass_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var remoteCount = _remoteCheckedList.Count;
            var bypassIndex = Array.IndexOf(_localAecMixerData.ExtBypass, sender);
            if (bypassIndex >= 0)
            {
                // A block button is usable when the block has a source and is not bypassed.
                _checkedButtonList[remoteCount + bypassIndex].Enabled = Array.Exists(_localAecMixerData.ExtMixerValues[bypassIndex], d => d.Value) &&
                                                    !_localAecMixerData.ExtBypass[bypassIndex].Value;

                // Bypassing a block that is routed locally first marks the vertex to send to the
                // device, then un-routes the block.
                if (_localAecMixerData.ExtBypass[bypassIndex].Value)
                {
                    if (_localAecMixerData.LocalMixerValues[remoteCount + bypassIndex].Value)
                    {
                        if (DevManager.CurrentVertex != null)
                        {
                            // The vertex is flagged before the model value is cleared, the same
                            // order used in IsOutButtonEnabled.
                            DevManager.CurrentVertex.IsSendToDevice = true;
                        }
                        _localAecMixerData.LocalMixerValues[remoteCount + bypassIndex].Value = false;
                    }
                    // A local input is usable when it is not remote and, for each of the three
                    // blocks, it is either not a source of the block or the block is bypassed. For
                    // example, an input feeding only block 0, with block 0 bypassed and remote
                    // off, is enabled.
                    for (var i = 0; i < remoteCount; i++)
                    {
                        _checkedButtonList[i].Enabled = (!_localAecMixerData.ExtMixerValues[0][i].Value ||
                                                         _localAecMixerData.ExtBypass[0].Value) &&
                                                        (!_localAecMixerData.ExtMixerValues[1][i].Value ||
                                                         _localAecMixerData.ExtBypass[1].Value) &&
                                                        (!_localAecMixerData.ExtMixerValues[2][i].Value ||
                                                         _localAecMixerData.ExtBypass[2].Value) &&
                                                        !_remoteCheckedList[i].IsChecked.Value;
                    }
                }
            }
            // Checks whether any of the first InDigitChnNum Dante inputs is auto-mixed.
            var danteAutoMixer = false;
            if (BasicConfig.ModuleInfo.InDigitChnNum > 0)
            {
                danteAutoMixer = _localAecMixerData.DanteInAutoMixerValues.ToList().GetRange(0, BasicConfig.ModuleInfo.InDigitChnNum)
                    .Exists(d => d.Value);
            }
            // The auto-mixer button is usable when any analog input is auto-mixed, or any Dante
            // input is and block 0 is not bypassed.
            _checkedButtonList[16].Enabled = !_localAecMixerData.InAutoMixerValues.All(v => !v.Value) || (danteAutoMixer && !_localAecMixerData.ExtBypass[0].Value);
        }

        /// <summary>
        /// Runs when one source flag of a block changes. It finds the block, and the input within
        /// it, that the sender belongs to.
        /// </summary>
        private void ExtMixerValues_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var remoteCount = _remoteCheckedList.Count;
            for (var i = 0; i < _localAecMixerData.ExtMixerValues.Length; i++)
            {
                var extValues = _localAecMixerData.ExtMixerValues[i];
                var index = Array.IndexOf(extValues, sender);
                if (index >= 0)
                {
                    // The block button is usable only while the block has a source and is not
                    // bypassed.
                    _checkedButtonList[remoteCount + i].Enabled = Array.Exists(extValues, d => d.Value) &&
                                                        !_localAecMixerData.ExtBypass[i].Value;
                    // When the block is routed locally, an input that is one of its sources is
                    // locked in both the local and remote columns.
                    if (_localAecMixerData.LocalMixerValues[remoteCount + i].Value)
                    {
                        if (_localAecMixerData.ExtMixerValues[i][index].Value)
                        {
                            _checkedButtonList[index].Enabled = false;
                            _remoteCheckedList[index].Enabled = false;
                        }
                        else
                        {
                            // Otherwise the usual exclusion applies: local is usable when not
                            // remote, and remote is usable when local is unchecked.
                            _checkedButtonList[index].Enabled = !_localAecMixerData.RemoteMixerValues[index].Value;
                            _remoteCheckedList[index].Enabled = !_checkedButtonList[index].IsChecked.Value;
                        }
                    }
                    else
                    {
                        _checkedButtonList[index].Enabled = !_localAecMixerData.RemoteMixerValues[index].Value;
                        _remoteCheckedList[index].Enabled = !_checkedButtonList[index].IsChecked.Value;
                    }
                }
            }
            var danteAutoMixer = false;
            if (BasicConfig.ModuleInfo.InDigitChnNum > 0)
            {
                danteAutoMixer = _localAecMixerData.DanteInAutoMixerValues.ToList().GetRange(0, BasicConfig.ModuleInfo.InDigitChnNum)
                    .Exists(v => v.Value);
            }
            // Unlike the bypass handler, this auto-mixer rule ignores block 0's bypass.
            _checkedButtonList[16].Enabled = !_localAecMixerData.InAutoMixerValues.All(v => !v.Value) || danteAutoMixer;
        }

        /// <summary>
        /// Runs when an input's remote flag changes, and recomputes whether its local button is
        /// usable.
        /// </summary>
        private void RemoteMixerValues_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var index = Array.IndexOf(_localAecMixerData.RemoteMixerValues, sender);
            var button = _checkedButtonList[index];
            // Local is usable when the input is not remote and is not a source of any block that
            // is routed locally. For example, an input feeding block 1 while LocalMixerValues[17]
            // is true stays disabled even with remote off.
            button.Enabled = !(sender as NotifyValue<bool>).Value &&
                        (!_localAecMixerData.ExtMixerValues[0][index].Value ||
                         !_localAecMixerData.LocalMixerValues[_remoteCheckedList.Count].Value) &&
                        (!_localAecMixerData.ExtMixerValues[1][index].Value ||
                         !_localAecMixerData.LocalMixerValues[_remoteCheckedList.Count + 1].Value) &&
                        (!_localAecMixerData.ExtMixerValues[2][index].Value ||
                         !_localAecMixerData.LocalMixerValues[_remoteCheckedList.Count + 2].Value);
        }

        /// <summary>
        /// Indices below 16 make a Dante channel either local or remote, never both. Higher indices
        /// map to block index − 16. The module's Dante inputs feeding that block are saved, cleared
        /// and disabled, then restored on re-enable, in the same way as
        /// LocalMixerValues_PropertyChanged.
        /// </summary>
        private void DanteMixerValues_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var index = Array.IndexOf(_localAecMixerData.DanteMixerValues, sender);
            if (index < _danteRtmInBtnList.Count)
            {
                // Below 16, the change concerns a Dante channel itself, and its remote button is
                // disabled while the channel is local.
                _danteRtmInBtnList[index].Enabled = !(sender as NotifyValue<bool>).Value;
            }
            else
            {
                // From 16 up, the change concerns a block, and the Dante inputs are checked
                // against that block's source list.
                var extIndex = index - _danteRtmInBtnList.Count;
                var isChecked = (sender as NotifyValue<bool>).Value;
                for (var i = 0; i < BasicConfig.ModuleInfo.InDigitChnNum; i++)
                {
                    var wasEnabled = _danteInBtnList[i].Enabled;
                    // Uses the same ExtMixerValues entry, by input number, that the analog inputs
                    // use. The state is saved only if the button was enabled, so a second pass
                    // does not overwrite it with the cleared value.
                    if (_localAecMixerData.ExtMixerValues[extIndex][i].Value && isChecked)
                    {
                        if (wasEnabled)
                        {
                            _saveDanteStatus[i] = _localAecMixerData.DanteMixerValues[i].Value;
                        }
                        _danteInBtnList[i].IsChecked.Value = false;
                    }
                    // Here the button's enabled state depends only on the channel's remote flag.
                    _danteInBtnList[i].Enabled = !_localAecMixerData.DanteRemoteMixerValues[i].Value;
                    // A button that was disabled and is now enabled gets its saved state back.
                    if (_danteInBtnList[i].Enabled && !wasEnabled)
                    {
                        _danteInBtnList[i].IsChecked.Value = _saveDanteStatus[i];
                    }
                }
            }
        }

        /// <summary>
        /// Keeps each input local or remote, never both, and applies the lock of a block routed
        /// locally to the block's sources.
        /// </summary>
        private void LocalMixerValues_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var index = Array.IndexOf(_localAecMixerData.LocalMixerValues, sender);
            // Below 16, the remote button of input i is usable only while local i is unchecked.
            if (index < _remoteCheckedList.Count)
            {
                _remoteCheckedList[index].Enabled = !(sender as NotifyValue<bool>).Value;
            }
            else
            {
                // Example: input 3 feeds block 1 and is checked locally, and LocalMixerValues[17]
                // turns true. _saveStatus[3] gets true, local 3 is cleared, and both of its
                // buttons are disabled. When LocalMixerValues[17] turns false, local 3 is enabled
                // if not remote and set back to true.
                var extIndex = index - _remoteCheckedList.Count;
                var isChecked = (sender as NotifyValue<bool>).Value;
                for (var i = 0; i < _localAecMixerData.ExtMixerValues[extIndex].Length; i++)
                {
                    var wasEnabled = _checkedButtonList[i].Enabled;
                    // The state is saved only while the button is still enabled, so it keeps the
                    // user's choice and not the cleared value.
                    if (_localAecMixerData.ExtMixerValues[extIndex][i].Value && isChecked)
                    {
                        if (wasEnabled)
                        {
                            _saveStatus[i] = _localAecMixerData.LocalMixerValues[i].Value;
                        }
                        _checkedButtonList[i].IsChecked.Value = false;
                    }
                    // While the block is routed locally, its source inputs are locked in both
                    // columns.
                    if (isChecked)
                    {
                        if (_localAecMixerData.ExtMixerValues[extIndex][i].Value)
                        {
                            _checkedButtonList[i].Enabled = false;
                            _remoteCheckedList[i].Enabled = false;
                        }
                        else
                        {
                            _checkedButtonList[i].Enabled = !_localAecMixerData.RemoteMixerValues[i].Value;
                            _remoteCheckedList[i].Enabled = !_checkedButtonList[i].IsChecked.Value;
                        }
                    }
                    else
                    {
                        // With the block not routed, only the local/remote exclusion applies.
                        _checkedButtonList[i].Enabled = !_localAecMixerData.RemoteMixerValues[i].Value;
                        _remoteCheckedList[i].Enabled = !_checkedButtonList[i].IsChecked.Value;
                    }
                    // A button that was disabled and is now enabled gets its saved state back.
                    if (_checkedButtonList[i].Enabled && !wasEnabled)
                    {
                        _checkedButtonList[i].IsChecked.Value = _saveStatus[i];
                    }
                }
            }
        }

        #endregion

        #region Public interfaces

        /// <summary>
        /// Relabels every column, block button and level list from resources, keeping the current
        /// selections.
        /// </summary>
        public override void ChangeLanguage()
        {
            base.ChangeLanguage();
            label_Output.Text = Resources.Local_OUT_Text;
            _checkedButtonList[16].MyText = Resources.AECView_AutoMixer;
            checkedButton_TEL.MyText = Resources.TEL_Title;
            checkedButton_USB.MyText = Resources.RECTitle;
            _checkedButtonList[18].MyText = Resources.AECView_SPL;
            _checkedButtonList[17].MyText = Resources.AECView_Ducker;
            lbl_Ans_level.Text = Resources.ANS_Level_Text;
            lbl_Aec_level.Text = Resources.AEC_Level_Text;
            label_Remote.Text = Resources.Remote_IN_Text;
            label_Local.Text = Resources.Local_IN_Text;
            label_DanteInput.Text = Resources.Dante_IN_Text;
            label_DanteOutput.Text = Resources.Dante_OUT_Text;
            label_DanteRInput.Text = Resources.Dante_Remote_IN_Text;
            Title = Resources.AECView_Text;

			// The level dictionaries are rebuilt from the new names with the same values: 160, 300
			// and 500, and 0, 6, 12 and so on.
			_levelDic.Clear();
			_levelName = Resources.InAECView_AECLevel.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
			var levelValues = new short[]
			{
				160,
				300,
				500
			};
			for (var i = 0; i < _levelName.Length; i++)
			{
				_levelDic.Add(levelValues[i], _levelName[i]);
			}

			// Combo items are renamed in place by position, so their values and the current
			// selection stay the same.
			for (var i = 0; i < ((List<DropDownPair<string, object>>)comboBox_level.DataSource).Count; i++)
			{
				((List<DropDownPair<string, object>>)comboBox_level.DataSource)[i].Name = _levelName[i];
			}

            _levelNsDic.Clear();
            _levelNsName = Resources.InAECView_ANSLevel.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            for (var i = 0; i < _levelNsName.Length; i++)
            {
                _levelNsDic.Add(i * 6, _levelNsName[i]);
            }

            for (var i = 0; i < ((List<DropDownPair<string, object>>)comboBox_ns_level.DataSource).Count; i++)
			{
				((List<DropDownPair<string, object>>)comboBox_ns_level.DataSource)[i].Name =
					 _levelNsName[i];
			}
            // The displayed text is refreshed from the renamed selected item.
            if (comboBox_ns_level.DropDownSelectItem != null)
            {
                comboBox_ns_level.MyText = comboBox_ns_level.DropDownSelectItem.Name;
            }
            if (comboBox_level.DropDownSelectItem != null)
            {
                comboBox_level.MyText = comboBox_level.DropDownSelectItem.Name;
            }
            // Re-selects the items matching the model levels.
            AECLevel_PropertyChanged(null, null);
            AECNsLevel_PropertyChanged(null, null);
        }

        #endregion

        public override void ViewDispose()
        {
            base.ViewDispose();
            // Unbinding through the setter removes every handler this view put on its data.
            ViewData = null;
            // Disposes the control once the handlers on its data are gone.
            Dispose();
        }

        /// <summary>
        /// &amp;&amp; binds tighter than ||, so SPL is enabled when block 2 has a source and is not
        /// bypassed, or when InAncRouter is below 255. For example, with the router at 255 and
        /// block 2 bypassed, SPL is disabled.
        /// </summary>
        private void InANCMixerView_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (_localAecMixerData != null)
            {
                _checkedButtonList[18].Enabled =
                    Array.Exists(_localAecMixerData.ExtMixerValues[2], d => d.Value) &&
                    !_localAecMixerData.ExtBypass[2].Value || _localAecMixerData.InAncRouter.Value < MixerViewData.NoRoute;
            }
            // A change in SPL routing can change which inputs are locked and whether any input
            // reaches the outputs, so both passes run again.
            IsInButtonEnabled();
            IsOutButtonEnabled();
        }

        private void InDuckerMixerView_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (_localAecMixerData != null)
            {
                // Same rule as SPL, using block 1 and InDuckerRouter.
                _checkedButtonList[17].Enabled =
                    Array.Exists(_localAecMixerData.ExtMixerValues[1], d => d.Value) &&
                    !_localAecMixerData.ExtBypass[1].Value || _localAecMixerData.InDuckerRouter.Value < MixerViewData.NoRoute;
            }
            // Ducker routing also feeds the auto-mix lock on the inputs and the "has input" test
            // on the outputs.
            IsInButtonEnabled();
            IsOutButtonEnabled();
        }

        /// <summary>
        /// Runs when auto-mixer membership or the ducker value changes. Both decide which inputs
        /// are locked.
        /// </summary>
        private void InAutoMixerView_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            IsInButtonEnabled();
            IsOutButtonEnabled();
        }

        /// <summary>
        /// While the ducker or SPL is routed, locks each input that is remote, or auto-mixed on a
        /// module with an auto mixer while the ducker is routed. It saves and clears the input's
        /// local value on the way in and restores it on the way out.
        /// </summary>
        private void IsInButtonEnabled()
        {
            if (_localAecMixerData != null)
            {
                // With neither ducker nor SPL routed, the analog enable states are left as the
                // other handlers set them.
                if (_localAecMixerData.DuckerMixerValues.Value || _localAecMixerData.SplMixerValues.Value)
                {
                    for (var i = 0; i < BasicConfig.ModuleInfo.InChnnNum; i++)
                    {
                        var wasEnabled = _checkedButtonList[i].Enabled;
                        var isRemote = _localAecMixerData.RemoteMixerValues[i].Value;
                        var isAutoMixed = BasicConfig.ModuleInfo.IsHaveAutoMixer && _localAecMixerData.DuckerMixerValues.Value &&
                                _localAecMixerData.InAutoMixerValues[i].Value;
                        if (isRemote || isAutoMixed)
                        {
                            _checkedButtonList[i].Enabled = false;
                            // Save and clear happen only on the change from enabled to disabled. A
                            // second pass therefore does not overwrite the saved state with the
                            // cleared false.
                            if (wasEnabled)
                            {
                                _saveStatus[i] = _localAecMixerData.LocalMixerValues[i].Value;
                                _localAecMixerData.LocalMixerValues[i].Value = false;
                            }
                        }
                        else
                        {
                            // On the change from disabled to enabled, the saved state is written
                            // back before the button is enabled.
                            if (!wasEnabled)
                            {
                                _localAecMixerData.LocalMixerValues[i].Value = _saveStatus[i];
                            }
                            _checkedButtonList[i].Enabled = true;
                        }
                    }
                }
            }
            if (_localAecMixerData != null)
            {
                if (_localAecMixerData.DuckerMixerValues.Value || _localAecMixerData.SplMixerValues.Value)
                {
                    // The Dante inputs follow the same lock, save and restore rule, using
                    // DanteInAutoMixerValues and DanteRemoteMixerValues.
                    for (var index = 0; index < BasicConfig.ModuleInfo.InDigitChnNum; index++)
                    {
                        var wasEnabled = _danteInBtnList[index].Enabled;
                        var isAutoMixed = BasicConfig.ModuleInfo.IsHaveAutoMixer && _localAecMixerData.DuckerMixerValues.Value &&
                                _localAecMixerData.DanteInAutoMixerValues[index].Value;
                        var isRemote = _localAecMixerData.DanteRemoteMixerValues[index].Value;
                        if (isRemote || isAutoMixed)
                        {
                            if (wasEnabled)
                            {
                                _saveDanteStatus[index] = _localAecMixerData.DanteMixerValues[index].Value;
                                _localAecMixerData.DanteMixerValues[index].Value = false;
                            }
                            _danteInBtnList[index].Enabled = false;
                        }
                        else
                        {
                            if (!wasEnabled)
                            {
                                _localAecMixerData.DanteMixerValues[index].Value = _saveDanteStatus[index];
                            }
                            _danteInBtnList[index].Enabled = true;
                        }
                    }
                }
                else
                {
                    // With neither ducker nor SPL routed, every Dante input that is not sent
                    // remotely is enabled again, and any that were disabled get their saved state
                    // back.
                    for (var index = 0; index < BasicConfig.ModuleInfo.InDigitChnNum; index++)
                    {
                        var wasEnabled = _danteInBtnList[index].Enabled;
                        var isRemote = _localAecMixerData.DanteRemoteMixerValues[index].Value;
                        if (!wasEnabled && !isRemote)
                        {
                            if (_localAecMixerData.DanteMixerValues[index] != null)
                                _localAecMixerData.DanteMixerValues[index].Value = _saveDanteStatus[index];
                        }
                        _danteInBtnList[index].Enabled = !isRemote;
                    }
                }
            }
        }
    }
}

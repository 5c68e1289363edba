/*
 * Draws a mixer routing panel and keeps its enable states in step with the data. Each local input,
 * local output, digital input and digital output, plus the USB, TEL, Ducker, SPL and AutoMixer
 * paths, is a painted MixButton held in _allButtonList rather than a child control. The
 * constructor builds the buttons, lays them out from the module's channel counts and loads the
 * level choices. Assigning ViewData unbinds the previous InAfcMixerViewData, binds each button's
 * IsChecked to a NotifyValue<bool> in the new data and subscribes handlers. Inputs grouped under
 * an active Ducker, SPL or auto mixer are then cleared and disabled with their earlier value
 * saved, and outputs are disabled and cleared when no input feeds the mix. A mouse click flips the
 * value of the button under the cursor, and painting walks _allButtonList in order.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using Ixdenex.bas.Configuration;
using Ixdenex.bas.Manager;
using Ixdenex.gui;
using Ixdenex.gui.Lib;
using Ixdenex.gui.UserControls;
using Ixdenex.app.Properties;
using Ixdenex.app.Configuration.DeviceConfig;
using Ixdenex.bas.Helper;
using Ixdenex.bas.NetData;
using Ixdenex.app.Service;
using Ixdenex.app.Lib;

namespace Ixdenex.app.View.SimpleView
{
    /// <summary>
    /// 本地混音界面
    /// </summary>
    [ToolboxItem(true)]
    public partial class AfcMixerView : BaseView
    {
        private readonly List<MixButton> _allButtonList = new List<MixButton>();//储存所有的混音button
        /// <summary>
        /// Local input buttons, 16 of them. UpdateParam binds the first InChnnNum to MixerValues
        /// and hides the rest.
        /// </summary>
        private readonly List<MixButton> _mixButtonList;
        /// <summary>
        /// Local output buttons. All 16 are bound to LocalOutMixerValues, while only the first
        /// OutChnnNum are shown.
        /// </summary>
        private readonly List<MixButton> _mixOutButtonList;
        /// <summary>
        /// Digital input buttons, bound to DanteMixerValues for the first InDigitChnNum channels.
        /// </summary>
        private readonly List<MixButton> _danteMixButtonList;
        /// <summary>
        /// Digital output buttons, bound to DanteOutMixerValues for the first OutDigitChnNum
        /// channels.
        /// </summary>
        private readonly List<MixButton> _danteOutMixButtonList;

        /// <summary>
        /// Bound to AllMixerViewData.MixerValues[17][16] rather than to the AFC data, and only when
        /// that shared view data is found.
        /// </summary>
        private MixButton checkedButton_TEL;//接听按钮
        /// <summary>
        /// Bound to UsbMixerValue. It is shown when the module has USB, and it is enabled or
        /// disabled together with the outputs.
        /// </summary>
        private MixButton checkedButton_USB;//录音按钮
        /// <summary>
        /// Bound to the same DuckerMixerValues as the Ducker button and always hidden by
        /// UpdateParam, so its rectangle, which it shares with SPL, never takes a click.
        /// </summary>
        private MixButton checkedButton_AutoMixer;
        /// <summary>
        /// Shown only when the module has a ducker and no auto mixer. It is enabled while any input
        /// or the router feeds the ducker.
        /// </summary>
        private MixButton checkedButton_Ducker;//Ducker按钮
        /// <summary>
        /// Bound to SplMixerValues and shown only on modules with SPL and no auto mixer. It is
        /// enabled while any input or InAncRouter feeds the ANC group.
        /// </summary>
        private MixButton checkedButton_SPL;
        /// <summary>
        /// Maps each level value (0, 1, 2 and so on) to its display name. UpdateData and
        /// ChangeLanguage rebuild it from the resource text, each time after Clear, so Add never
        /// meets a duplicate key.
        /// </summary>
        private Dictionary<short, string> _levelDic = new Dictionary<short, string>();
        /// <summary>
        /// The bound data. Every handler checks it for null, and UnBindValue reads it, so it is
        /// only replaced through the AfcMixerData setter, which unbinds first.
        /// </summary>
        private InAfcMixerViewData _afcMixerData;
        /// <summary>
        /// Shared routing data, looked up by type name in the ViewData setter. It may be null, and
        /// then USB and TEL are not bound to it.
        /// </summary>
        private AllMixerViewData _allMixerViewData;
        /// <summary>
        /// Backing field of IsAncEnable. The property setter also pushes the value to the SPL
        /// button.
        /// </summary>
        private bool _isAncEnable = true;
        /// <summary>
        /// “混合通拍AutoMixer是否可使能
        /// </summary>
        private bool _isAutoMixerEnable = true;
        /// <summary>
        /// “混合通拍Ducker是否可使能
        /// </summary>
        private bool _isDuckerEnable = true;
        /// <summary>
        /// 级别配置选
        /// </summary>
        private string[] _levelName = { "0", "1", "2", "3", "4" };

        /// <summary>
        /// Afc模式
        /// </summary>
        private readonly string[] _modeName = { "F", "A", "M" };

        /// <summary>
        /// 非正常单元形态 音频IO配置器的CheckBox 上的数据值
        /// </summary>
        private readonly string[] disText = new string[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15", "16" };

        /// <summary>
        /// True only when the module has both the digital option and a second DSP. It is set at the
        /// start of AutoLayOut and read by UiInit for the digital labels and by AutoLayOut for the
        /// remote panel slots.
        /// </summary>
        private bool _isHaveDante1616;
        /// <summary>
        /// 混音类型
        /// </summary>
        private readonly string[] _typeName = { "新算法", "老算法", "EQ" };

        /// <summary>
        /// 混音状态保存，解散防啸叫时需要
        /// </summary>
        private readonly bool[] _saveStatus = new bool[16];

        /// <summary>
        /// Saved mix values for digital inputs, one per index below InDigitChnNum.
        /// IsInButtonEnabled writes a slot when it disables a button and reads it back when it
        /// enables that button again.
        /// </summary>
        private readonly bool[] _saveDanteStatus = new bool[17];

        /// <summary>
        /// Created by the designer with Active false, so it shows nothing while Active stays false.
        /// </summary>
        private ToolTip _toolTip;

        /// <summary>
        /// Last mouse-down position in client coordinates, stored by MixerView_MouseDown and read
        /// by GetMixButton.
        /// </summary>
        private Point _curPoint;

        /// <summary>
        /// Builds 69 painted buttons (four lists of 16 plus five special ones), lays them out and
        /// loads the level choices. No data is bound yet, so no button has an IsChecked until
        /// ViewData is assigned.
        /// </summary>
        public AfcMixerView() : base(EViewType.All, true)
        {
            // Must run first, because the code below reads designer controls such as pnlLocalIn,
            // panelLevel and _comboBoxLevel.
            InitializeComponent();

            _comboBoxLevel.SetFont(DevManager.GlobalFont);
            //本地输入
            _mixButtonList = new List<MixButton>();
            // Index i maps to a pair: InIndex is 0 for buttons 1-8 and 1 for buttons 9-16, and
            // OutIndex is the position within that half. For i = 10 this gives InIndex 1 and
            // OutIndex 2.
            for (var i = 0; i < 16; i++)
            {
                var btn = new MixButton
                {
                    InIndex = i < 8 ? 0 : 1,
                    OutIndex = i < 8 ? i : i - 8
                };
                _mixButtonList.Add(btn);
            }
            // The order of _allButtonList decides hit testing and paint order. GetMixButton
            // returns the first visible button whose rectangle holds the click.
            _allButtonList.AddRange(_mixButtonList);

            //本地输出
            _mixOutButtonList = new List<MixButton>();
            // Output buttons use the same index split. Their captions are set later, in UiInit.
            for (var i = 0; i < 16; i++)
            {
                var btn = new MixButton
                {
                    InIndex = i < 8 ? 0 : 1,
                    OutIndex = i < 8 ? i : i - 8
                };
                _mixOutButtonList.Add(btn);
            }
            _allButtonList.AddRange(_mixOutButtonList);

            //DANTE 输入
            _danteMixButtonList = new List<MixButton>();
            // Digital input captions are the 1-based channel numbers, set here and set again in
            // UiInit.
            for (var i = 0; i < 16; i++)
            {
                var btn = new MixButton
                {
                    InIndex = i < 8 ? 0 : 1,
                    OutIndex = i < 8 ? i : i - 8,
                    MyText = $"{i + 1}"
                };
                _danteMixButtonList.Add(btn);
            }
            _allButtonList.AddRange(_danteMixButtonList);

            //DANTE 输出
            _danteOutMixButtonList = new List<MixButton>();
            for (var i = 0; i < 16; i++)
            {
                var btn = new MixButton
                {
                    InIndex = i < 8 ? 0 : 1,
                    OutIndex = i < 8 ? i : i - 8,
                    MyText = $"{i + 1}"
                };
                _danteOutMixButtonList.Add(btn);
            }
            _allButtonList.AddRange(_danteOutMixButtonList);

            // The five special buttons. Their IsChecked stays null until UpdateParam binds them,
            // and the mouse handler and the binding loop both skip buttons with a null IsChecked.
            checkedButton_TEL = new MixButton();
            checkedButton_USB = new MixButton();
            checkedButton_AutoMixer = new MixButton();
            checkedButton_Ducker = new MixButton();
            checkedButton_SPL = new MixButton();

            // Appended after the four channel lists, so they are hit-tested and painted last.
            // AutoMixer comes before Ducker, which matters when AllButtonList_IsChecked_Changed
            // searches for their shared value.
            _allButtonList.Add(checkedButton_TEL);
            _allButtonList.Add(checkedButton_USB);
            _allButtonList.Add(checkedButton_AutoMixer);
            _allButtonList.Add(checkedButton_Ducker);
            _allButtonList.Add(checkedButton_SPL);

            var f16 = new short[] { 16, 0, 32 };

            //模式选项
            var source = new List<DropDownPair<string, object>>();
            for (var i = 0; i < _modeName.Length; i++)
            {
                var item = new DropDownPair<string, object>(_modeName[i], f16[i]);
                source.Add(item);
            }

            // AutoLayOut needs the button lists built above. UpdateData fills the level list that
            // AfcLevel_PropertyChanged later casts and searches.
            AutoLayOut();
            UpdateData();

            // Clicks are handled on the view itself because the buttons are drawn, not hosted as
            // child controls.
            MouseDown += MixerView_MouseDown;
        }

        /// <summary>
        /// Toggles the button under the cursor. A click does nothing while Win32.LockControl is
        /// set, when Win32.IsAdmin is false, when no button is hit, when the hit button is
        /// disabled, or when it has no bound value yet.
        /// </summary>
        private void MixerView_MouseDown(object sender, MouseEventArgs e)
        {
            if (Win32.LockControl || !Win32.IsAdmin) return;
            _curPoint = new Point(e.X, e.Y);
            MixButton mixBtn = GetMixButton();
            if (mixBtn != null)
            {
                if (!mixBtn.Enabled) return;
                if (mixBtn.IsChecked == null) return;
                // Writes straight into the bound data value rather than into a button field.
                // Invalidate then repaints the whole view.
                mixBtn.IsChecked.Value = !mixBtn.IsChecked.Value;
                Invalidate();
            }
        }

        /// <summary>
        /// Returns the first visible button, in _allButtonList order, whose MixRect contains
        /// _curPoint, or null. Hidden buttons never match, which is how the SPL button takes clicks
        /// in the rectangle it shares with the hidden AutoMixer button.
        /// </summary>
        private MixButton GetMixButton()
        {
            return _allButtonList.Find(d => d.Visible && d.MixRect.Contains(_curPoint));
        }

        /// <summary>
        /// 混合通拍AutoMixer是否可使能
        /// </summary>
        private bool IsAutoMixerEnable
        {
            get => _isAutoMixerEnable;
            set
            {
                _isAutoMixerEnable = value;
                // Only the button's Enabled flag changes. The DuckerMixerValues value behind this
                // button keeps its value.
                checkedButton_AutoMixer.Enabled = _isAutoMixerEnable;
            }
        }
        /// <summary>
        /// 混合通路Ducker是否可使能
        /// </summary>
        private bool IsDuckerEnable
        {
            get => _isDuckerEnable;
            set
            {
                _isDuckerEnable = value;
                // Disabling the Ducker button leaves DuckerMixerValues as it is.
                // InAutoMixerView_PropertyChanged is the code that clears that flag.
                checkedButton_Ducker.Enabled = _isDuckerEnable;
            }
        }
        /// <summary>
        /// 混合通路ANS是否可使能
        /// </summary>
        private bool IsAncEnable
        {
            get => _isAncEnable;
            set
            {
                _isAncEnable = value;
                // Only enables or disables the SPL button. SplMixerValues is left unchanged.
                checkedButton_SPL.Enabled = _isAncEnable;
            }
        }

        public InAfcMixerViewData AfcMixerData
        {
            get => _afcMixerData;
            set
            {
                // UpdateParam runs only when a different data object is assigned, after the
                // previous one is unbound. Assigning the same one again does nothing here.
                if (_afcMixerData != value)
                {
                    UnBindValue();
                    _afcMixerData = value;
                    UpdateParam();
                }
            }
        }

        public override IViewData ViewData
        {
            get => AfcMixerData;

            set
            {
                // Fetched before AfcMixerData is assigned, because UpdateParam runs from that
                // setter and reads _allMixerViewData to bind the TEL button.
                _allMixerViewData = GetAllMixerViewData();
                // The cast throws if value is some other IViewData type. Null is accepted and
                // unbinds the view.
                AfcMixerData = (InAfcMixerViewData)value;

                if (_afcMixerData != null)
                {
                    foreach (var item in _afcMixerData.MixerValues)
                    {
                        // Removing before adding keeps one subscription per value, even when the
                        // same data object is assigned again and the AfcMixerData setter does
                        // nothing.
                        item.PropertyChanged -= afcMixerData_PropertyChanged;
                        item.PropertyChanged += afcMixerData_PropertyChanged;
                    }
                    foreach (var item in _afcMixerData.DanteMixerValues)
                    {
                        // Null entries in DanteMixerValues are allowed and are skipped here and in
                        // UnBindValue.
                        if (item == null) continue;
                        item.PropertyChanged -= afcMixerData_PropertyChanged;
                        item.PropertyChanged += afcMixerData_PropertyChanged;
                    }
                }
            }
        }

        public override void SetView(EViewType inOrOut)
        {
            base.SetView(inOrOut);
            // After the base call, the background colour is replaced by the configured
            // InViewColor.
            BackColor = ConfigHelper.GetColor(Configuration.DeviceConfig.SysConfig.InViewColor);

        }

        /// <summary>
        /// 自动排版
        /// </summary>
        private void AutoLayOut()
        {
            // Both module flags must be set. UiInit reads this flag, so it is computed before
            // UiInit is called.
            _isHaveDante1616 = BasicConfig.ModuleInfo.IsHaveDante && BasicConfig.ModuleInfo.IsHaveDoubleDsp;

            // UiInit positions every painted button and the labels. The lines below only move the
            // hidden designer panels and panelLevel and set Width.
            UiInit();

            // Panels run left to right, each pnlLocalIn.Width plus 5 px from the last. With the
            // designer width of 112, local in sits at 8, local out at 125, remote in at 242,
            // remote out at 359 and the level panel at 476. Without remote panels the level panel
            // goes to 242. Width ends 5 px past the level panel.
            var gap = 5;
            var x = 8;//右边panel的起始
            var panelWidth = pnlLocalIn.Width;//中间panel的宽度

            //本地输入
            pnlLocalIn.Location = new Point(x, 20);
            x = panelWidth + gap + x;
            //本地输出
            pnlLocalOut.Location = new Point(x, 20);
            x = panelWidth + gap + x;

            if (_isHaveDante1616)
            {
                //远端输入
                pnlRemoteIn.Location = new Point(x, 20);
                x = panelWidth + gap + x;
                //远端输出
                pnlRemoteOut.Location = new Point(x, 20);
                x = panelWidth + gap + x;
            }
            panelLevel.Location = new Point(x, 20);
            x = panelLevel.Width + gap + x;
            // This replaces the designer width of 1889: 605 px with the remote columns (476 + 124
            // + 5) and 371 px without them (242 + 124 + 5).
            Width = x;
        }

        /// <summary>
        /// UI初始化
        /// </summary>
        private void UiInit()
        {
            // leftX and rightX are the two column positions of the current group, and y walks down
            // the rows starting from top.
            var leftX = 12;
            var rightX = 60;
            var y = 41;
            var top = y;

            label_In.Location = new Point(14, 22);
            label_Out.Location = new Point(129, 22);

            label_DanteInput.Location = new Point(244, 22);
            label_DanteOutput.Location = new Point(359, 22);

            // The digital labels show only with _isHaveDante1616, which AutoLayOut sets before
            // calling here. The digital buttons get their visibility from InDigitChnNum in
            // UpdateParam instead.
            label_DanteInput.Visible = _isHaveDante1616;
            label_DanteOutput.Visible = _isHaveDante1616;

            //非正常单元形态 音频IO配置器的CheckBox 显示的文字是 1-8 重复了 解决该问题
            if (BasicConfig.ModuleInfo.IsUnNormal)
            {
                // Buttons 9-16 take disText[i - 4], so index 8 reads "5" and index 15 reads "12".
                // In this mode UpdateParam shows only indexes 0-3 and 8-15, so the visible
                // captions run 1 to 12 without a repeat.
                for (var i = 0; i < 16; i++)
                {
                    if (i >= 8)
                    {
                        _mixOutButtonList[i].MyText = disText[i - 4];
                        _mixButtonList[i].MyText = disText[i - 4];
                    }
                    else
                    {
                        _mixOutButtonList[i].MyText = disText[i];
                        _mixButtonList[i].MyText = disText[i];
                    }
                }
            }
            else
            {
                // Otherwise each button shows its own 1-based index.
                for (var i = 0; i < 16; i++)
                {
                    _mixOutButtonList[i].MyText = disText[i];
                    _mixButtonList[i].MyText = disText[i];
                }
            }

            // Every one of the 16 inputs gets a rectangle and images, hidden ones included. The
            // narrow variant uses the images without the _L suffix.
            for (var i = 0; i < _mixButtonList.Count; i++)
            {
                // With 8 channels or fewer, each input gets one 88 px button in a single column.
                // Otherwise there are two 40 px columns: inputs 1-8 at leftX and 9-16 at rightX.
                if (BasicConfig.ModuleConfig.ModuleInfo.InChnnNum <= 8)
                {
                    _mixButtonList[i].MixRect = new Rectangle(leftX, y, 88, 25);
                    _mixButtonList[i].CheckedBackPic = Resources.AFC_MIC4_L;
                    _mixButtonList[i].UnCheckedBackPic = Resources.AFC_UNSET5_L;
                    _mixButtonList[i].UnEnablePic = Resources.AFC_MIC3_L;
                }
                else
                {
                    _mixButtonList[i].MixRect = new Rectangle(rightX, y, 40, 25);
                    _mixButtonList[i].CheckedBackPic = Resources.AFC_MIC4;
                    _mixButtonList[i].UnCheckedBackPic = Resources.AFC_UNSET5;
                    _mixButtonList[i].UnEnablePic = Resources.AFC_MIC3;
                }

                // The location set here replaces the one just built: indexes 0-7 go to leftX and
                // 8-15 to rightX, whichever width was chosen.
                if (i < 8)
                    _mixButtonList[i].MixRect.Location = new Point(leftX, y);
                else
                    _mixButtonList[i].MixRect.Location = new Point(rightX, y);

                // Rows are 31 px apart from y 41. After the eighth button the row resets, so the
                // second column starts at the top. Both columns span y 41 to 258, and y ends
                // at 289.
                y = (i == 7) ? top : y + 31;
            }

            //AutoMixer按钮的位置
            checkedButton_AutoMixer.MixRect = new Rectangle(leftX, y, 88, 25);
            //SPL按钮的位置
            checkedButton_SPL.MixRect = new Rectangle(leftX, y, 88, 25);
            //Ducker按钮的位置
            checkedButton_Ducker.MixRect = new Rectangle(leftX, y + 31, 88, 25);

            // Above, AutoMixer and SPL both got the rectangle (12, 289, 88, 25) and Ducker got
            // (12, 320). UpdateParam always hides AutoMixer, so clicks there reach SPL. y now
            // resets so the output group starts on the top row.
            y = top;

            //x偏移
            leftX += 115;
            // Each group sits 115 px right of the previous one. leftX runs 12, 127, 242, 357 and
            // rightX runs 60, 175, 290, 405, matching the labels at 14, 129, 244 and 359.
            rightX += 115;
            //输出
            for (var i = 0; i < _mixOutButtonList.Count; i++)
            {
                // Same two-layout rule as the inputs, driven by OutChnnNum and using the speaker
                // images.
                if (BasicConfig.ModuleConfig.ModuleInfo.OutChnnNum <= 8)
                {
                    _mixOutButtonList[i].MixRect = new Rectangle(leftX, y, 88, 25);
                    _mixOutButtonList[i].CheckedBackPic = Resources.AFC_spk5_L;
                    _mixOutButtonList[i].UnCheckedBackPic = Resources.AFC_UNSET5_L;
                    _mixOutButtonList[i].UnEnablePic = Resources.AFC_MIC3_L;
                }
                else
                {
                    _mixOutButtonList[i].MixRect = new Rectangle(rightX, y, 40, 25);
                    _mixOutButtonList[i].CheckedBackPic = Resources.AFC_spk5;
                    _mixOutButtonList[i].UnCheckedBackPic = Resources.AFC_UNSET5;
                    _mixOutButtonList[i].UnEnablePic = Resources.AFC_MIC3;
                }

                if (i < 8)
                    _mixOutButtonList[i].MixRect.Location = new Point(leftX, y);
                else
                    _mixOutButtonList[i].MixRect.Location = new Point(rightX, y);

                y = (i == 7) ? top : y + 31;
            }

            //录音按钮的位置
            checkedButton_USB.MixRect = new Rectangle(leftX, y, 88, 25);
            // After the output loop y is 289 again, so the USB button sits at y 289 and TEL
            // at y 320.
            y += 31;
            //接听按钮的位置
            checkedButton_TEL.MixRect = new Rectangle(leftX, y, 88, 25);

            // uPanel1 is a 1 px wide divider that the designer hides. Only its position changes
            // here.
            uPanel1.Location = new Point(117, 30);
            // Reset so the digital input group starts on the top row again.
            y = top;

            //x偏移
            leftX += 115;
            rightX += 115;

            //输入
            for (var i = 0; i < _danteMixButtonList.Count; i++)
            {
                // Captions are reapplied here, so any other text on these buttons is replaced each
                // time the layout runs.
                _danteMixButtonList[i].MyText = $"{i + 1}";
                // Layout follows InDigitChnNum in the same way that the local inputs follow
                // InChnnNum.
                if (BasicConfig.ModuleConfig.ModuleInfo.InDigitChnNum <= 8)
                {
                    _danteMixButtonList[i].MixRect = new Rectangle(leftX, y, 88, 25);
                    _danteMixButtonList[i].CheckedBackPic = Resources.AFC_MIC4_L;
                    _danteMixButtonList[i].UnCheckedBackPic = Resources.AFC_UNSET5_L;
                    _danteMixButtonList[i].UnEnablePic = Resources.AFC_MIC3_L;
                }
                else
                {
                    _danteMixButtonList[i].MixRect = new Rectangle(rightX, y, 40, 25);
                    _danteMixButtonList[i].CheckedBackPic = Resources.AFC_MIC4;
                    _danteMixButtonList[i].UnCheckedBackPic = Resources.AFC_UNSET5;
                    _danteMixButtonList[i].UnEnablePic = Resources.AFC_MIC3;
                }

                if (i < 8)
                    _danteMixButtonList[i].MixRect.Location = new Point(leftX, y);
                else
                    _danteMixButtonList[i].MixRect.Location = new Point(rightX, y);

                y = (i == 7) ? top : y + 31;
            }

            // The digital outputs take the fourth group, again starting from the top row.
            y = top;

            //x偏移
            leftX += 115;
            rightX += 115;
            //输出
            for (var i = 0; i < _danteOutMixButtonList.Count; i++)
            {
                _danteOutMixButtonList[i].MyText = $"{i + 1}";
                // OutDigitChnNum decides between one wide column and two narrow ones.
                if (BasicConfig.ModuleConfig.ModuleInfo.OutDigitChnNum <= 8)
                {
                    _danteOutMixButtonList[i].MixRect = new Rectangle(leftX, y, 88, 25);
                    _danteOutMixButtonList[i].CheckedBackPic = Resources.AFC_spk5_L;
                    _danteOutMixButtonList[i].UnCheckedBackPic = Resources.AFC_UNSET5_L;
                    _danteOutMixButtonList[i].UnEnablePic = Resources.AFC_MIC3_L;
                }
                else
                {
                    _danteOutMixButtonList[i].MixRect = new Rectangle(rightX, y, 40, 25);
                    _danteOutMixButtonList[i].CheckedBackPic = Resources.AFC_spk5;
                    _danteOutMixButtonList[i].UnCheckedBackPic = Resources.AFC_UNSET5;
                    _danteOutMixButtonList[i].UnEnablePic = Resources.AFC_MIC3;
                }

                if (i < 8)
                    _danteOutMixButtonList[i].MixRect.Location = new Point(leftX, y);
                else
                    _danteOutMixButtonList[i].MixRect.Location = new Point(rightX, y);

                y = (i == 7) ? top : y + 31;
            }

            // The special buttons are given images, but IsShowPic is turned off below, so painting
            // uses their colour fields instead.
            checkedButton_AutoMixer.CheckedBackPic = Resources.AFC_MIC4;
            checkedButton_AutoMixer.UnCheckedBackPic = Resources.AFC_UNSET5;
            checkedButton_AutoMixer.UnEnablePic = Resources.AFC_MIC3;

            checkedButton_SPL.CheckedBackPic = Resources.AFC_MIC4;
            checkedButton_SPL.UnCheckedBackPic = Resources.AFC_UNSET5;
            checkedButton_SPL.UnEnablePic = Resources.AFC_MIC3;

            checkedButton_Ducker.CheckedBackPic = Resources.AFC_MIC4;
            checkedButton_Ducker.UnCheckedBackPic = Resources.AFC_UNSET5;
            checkedButton_Ducker.UnEnablePic = Resources.AFC_MIC3;

            checkedButton_USB.CheckedBackPic = Resources.AFC_MIC4;
            checkedButton_USB.UnCheckedBackPic = Resources.AFC_UNSET5;
            checkedButton_USB.UnEnablePic = Resources.AFC_MIC3;

            checkedButton_TEL.CheckedBackPic = Resources.AFC_MIC4;
            checkedButton_TEL.UnCheckedBackPic = Resources.AFC_UNSET5;
            checkedButton_TEL.UnEnablePic = Resources.AFC_MIC3;

            // With IsShowPic false, DrawMixerButton fills these buttons with CheckedColor or
            // UnCheckedColor plus a highlight on the top half, or with UnEnabledColor when they
            // are disabled.
            checkedButton_AutoMixer.IsShowPic = false;
            checkedButton_SPL.IsShowPic = false;
            checkedButton_Ducker.IsShowPic = false;
            checkedButton_USB.IsShowPic = false;
            checkedButton_TEL.IsShowPic = false;
        }
        /// <summary>
        /// 设置配置面板上OUT声道按钮使能
        /// </summary>
        private void IsOutButtonEnabled()
        {
            // Nothing changes until data is bound.
            if (_afcMixerData != null)
            {
                var danteMix = false;
                // Only the first InDigitChnNum digital values are examined. GetRange throws if
                // that count exceeds the array length.
                if (BasicConfig.ModuleInfo.InDigitChnNum > 0)
                    danteMix = _afcMixerData.DanteMixerValues.ToList().GetRange(0, BasicConfig.ModuleInfo.InDigitChnNum).Exists(d => d.Value);
                // The mix is live when any of the first InChnnNum local inputs is on, any counted
                // digital input is on, or the Ducker or SPL flag is on. With InChnnNum 4, all four
                // local values false, no digital channels and both flags off, mix is false.
                var mix = _afcMixerData.MixerValues.ToList().GetRange(0, BasicConfig.ModuleInfo.InChnnNum).Exists(d => d.Value) || danteMix ||
                          _afcMixerData.DuckerMixerValues.Value || _afcMixerData.SplMixerValues.Value;
                // All 16 local output buttons follow the result, hidden ones too.
                for (int i = 0; i < _mixOutButtonList.Count; i++)
                {
                    _mixOutButtonList[i].Enabled = mix;
                }

                // With no live input, IsSendToDevice is set on the current vertex if there is one,
                // and then the first OutChnnNum local output values are cleared.
                if (!mix)
                {
                    if (DevManager.CurrentVertex != null)
                        DevManager.CurrentVertex.IsSendToDevice = true;
                    for (var x = 0; x < BasicConfig.ModuleInfo.OutChnnNum; x++)
                    {
                        _mixOutButtonList[x].IsChecked.Value = false;
                    }
                }
                // Digital outputs, USB and TEL are only disabled, not cleared.
                for (int i = 0; i < _danteOutMixButtonList.Count; i++)
                {
                    _danteOutMixButtonList[i].Enabled = mix;
                }

                checkedButton_USB.Enabled = mix;
                checkedButton_TEL.Enabled = mix;
            }
        }
        /// <summary>
        /// 不同输入通道混音状态改变时响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void afcMixerData_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Subscribed to every local and digital input value in the ViewData setter, so any
            // input toggle re-evaluates the outputs.
            IsOutButtonEnabled();
        }
        /// <summary>
        /// bypass 状态改变时混音输出使能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExtBypass_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var index = Array.IndexOf(_allMixerViewData.ExtBypass, sender);
            bool isEnabled = Array.Exists(_allMixerViewData.ExtMixer[index], d => d.Value) && !_allMixerViewData.ExtBypass[index].Value;
            for (var i = 0; i < 16; i++)
            {
                _mixOutButtonList[i].Enabled = isEnabled;

                if (!isEnabled)
                {
                    if (DevManager.CurrentVertex != null)
                        DevManager.CurrentVertex.IsSendToDevice = true;
                    _allMixerViewData.MixerValues[i][index + 16].Value = false;
                }
            }

            checkedButton_USB.Enabled = isEnabled;
            checkedButton_TEL.Enabled = isEnabled;
        }

        /// <summary>
        /// 获取 AllMixerViewData
        /// </summary>
        private AllMixerViewData GetAllMixerViewData()
        {
            // The type name is built from this class's namespace. With throwOnError false a
            // missing type gives null, and the as cast gives null when the service returns
            // something else.
            var type = Assembly.GetExecutingAssembly().GetType(GetType().Namespace + ".AllMixerViewData", false);
            return ViewDataService.GetViewData(type) as AllMixerViewData;
        }

        /// <summary>
        /// 更新界面参数
        /// </summary>
        private void UpdateParam()
        {
            // The special buttons get their visibility even when no data is bound.
            checkedButton_USB.Visible = BasicConfig.ModuleInfo.IsHaveUSB;
            checkedButton_TEL.Visible = BasicConfig.ModuleInfo.IsHaveTEL;

            // AutoMixer is never shown. Ducker and SPL appear only on modules without an auto
            // mixer.
            checkedButton_AutoMixer.Visible = false;
            checkedButton_Ducker.Visible = BasicConfig.ModuleInfo.IsHaveDuck && !BasicConfig.ModuleInfo.IsHaveAutoMixer;
            checkedButton_SPL.Visible = BasicConfig.ModuleInfo.IsHaveSPL && !BasicConfig.ModuleInfo.IsHaveAutoMixer;

            if (_afcMixerData != null)
            {
                for (var i = 0; i < _mixButtonList.Count; i++)
                {
                    // Hidden buttons past InChnnNum keep whatever IsChecked they had before.
                    _mixButtonList[i].Visible = i < BasicConfig.ModuleInfo.InChnnNum;
                    if (i < BasicConfig.ModuleInfo.InChnnNum)
                    {
                        _mixButtonList[i].IsChecked = _afcMixerData.MixerValues[i];
                    }

                    // This overrides the count check: indexes 0-3 and 8-15 show and 4-7 hide,
                    // whatever InChnnNum is.
                    if (BasicConfig.ModuleInfo.IsUnNormal)
                    {
                        _mixButtonList[i].Visible = i < 4 || i >= 8;
                    }
                }

                for (var i = 0; i < _danteMixButtonList.Count; i++)
                {
                    _danteMixButtonList[i].Visible = i < BasicConfig.ModuleInfo.InDigitChnNum;
                    if (i < BasicConfig.ModuleInfo.InDigitChnNum)
                    {
                        _danteMixButtonList[i].IsChecked = _afcMixerData.DanteMixerValues[i];
                    }
                }

                for (var i = 0; i < _danteOutMixButtonList.Count; i++)
                {
                    _danteOutMixButtonList[i].Visible = i < BasicConfig.ModuleInfo.OutDigitChnNum;
                    if (i < BasicConfig.ModuleInfo.OutDigitChnNum)
                    {
                        _danteOutMixButtonList[i].IsChecked = _afcMixerData.DanteOutMixerValues[i];
                    }
                }

                // AutoMixer and Ducker are bound to the same DuckerMixerValues value.
                checkedButton_AutoMixer.IsChecked = _afcMixerData.DuckerMixerValues;
                checkedButton_Ducker.IsChecked = _afcMixerData.DuckerMixerValues;
                checkedButton_SPL.IsChecked = _afcMixerData.SplMixerValues;

                //AfcLevel
                _comboBoxLevel.Value = _afcMixerData.AfcLevel;
                // AfcLevel is subscribed without removing the handler first, because UnBindValue
                // removes it before the next data object arrives. The call right after selects the
                // matching combo item now.
                _afcMixerData.AfcLevel.PropertyChanged += AfcLevel_PropertyChanged;
                AfcLevel_PropertyChanged(null, null);

                _afcMixerData.AfcType.PropertyChanged += AfcType_PropertyChanged;
                AfcType_PropertyChanged(null, null);

                for (var i = 0; i < _afcMixerData.EQFilter.Count; i++)
                {
                    _afcMixerData.EQFilter[i].FType.PropertyChanged -= Resonance_Changed;
                    _afcMixerData.EQFilter[i].FType.PropertyChanged += Resonance_Changed;
                    Resonance_Changed(_afcMixerData.EQFilter[i].FType, null);
                }

                // Every local output is bound, visible or not, so LocalOutMixerValues needs at
                // least 16 entries.
                for (var i = 0; i < _mixOutButtonList.Count; i++)
                {
                    _mixOutButtonList[i].Visible = i < BasicConfig.ModuleInfo.OutChnnNum;
                    _mixOutButtonList[i].IsChecked = _afcMixerData.LocalOutMixerValues[i];//设置checkedButton的值

                    if (BasicConfig.ModuleInfo.IsUnNormal)
                    {
                        _mixOutButtonList[i].Visible = i < 4 || i >= 8;
                    }
                }

                // Without the shared view data, USB and TEL keep their earlier binding, which is
                // null on first use.
                if (_allMixerViewData != null)
                {
                    checkedButton_USB.IsChecked = _afcMixerData.UsbMixerValue;
                    checkedButton_TEL.IsChecked = _allMixerViewData.MixerValues[17][16];
                }

                // Remove-then-add keeps a single subscription per value. AutoMixer and Ducker hold
                // the same value: the first pass adds one handler, and the second removes and
                // re-adds it, so one handler remains.
                for (var i = 0; i < _allButtonList.Count; i++)
                {
                    if (_allButtonList[i].IsChecked != null)
                    {
                        _allButtonList[i].IsChecked.PropertyChanged -= AllButtonList_IsChecked_Changed;
                        _allButtonList[i].IsChecked.PropertyChanged += AllButtonList_IsChecked_Changed;
                    }
                }

                // The close box is hidden on modules with AEC.
                IsShowCloseBox = !BasicConfig.ModuleInfo.IsHaveAEC;
            }

            // These enable passes run before BindValue, so values they clear here do not reach the
            // handlers BindValue adds. The ANC and Ducker passes also run the SPL and Ducker value
            // handlers, and the auto mixer pass may clear DuckerMixerValues.
            IsOutButtonEnabled();
            InANCMixerView_PropertyChanged(null, null);
            InDuckerMixerView_PropertyChanged(null, null);
            InAutoMixerView_PropertyChanged(null, null);

            afcMixerView_PropertyChanged(null, null);

            // BindValue adds handlers without removing them first, so it must only follow an
            // UnBindValue of the same object, which the AfcMixerData setter ensures.
            BindValue();


            // Layout runs again after binding and picks up the current module info.
            AutoLayOut();
        }

        /// <summary>
        /// 混音切换时一并切换 getMixButton 列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AllButtonList_IsChecked_Changed(object sender, PropertyChangedEventArgs e)
        {
            if (sender == null) return;
            var mixbtnValue = sender as NotifyValue<bool>;
            List<MixButton> btns = _allButtonList.FindAll(d => d.IsChecked != null);
            // Find returns the first match in list order. For the shared Ducker value that is the
            // hidden AutoMixer button, which UpdateBtn skips, so the Ducker button is redrawn only
            // by the Invalidate below.
            MixButton button = btns.Find(d => d.IsChecked.Equals(mixbtnValue));
            if (button == null) return;

            // Draws the one button at once on a temporary Graphics, which the using block
            // disposes.
            using (var graphics = CreateGraphics())
            {
                UpdateBtn(button, graphics);
            }

            // The full repaint through OnPaint follows, which also covers buttons the direct draw
            // skipped.
            Invalidate();
        }

        /// <summary>
        /// AFC级别
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AfcLevel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (_afcMixerData != null)
            {
                //AFC等级
                var q = _comboBoxLevel.DataSource as List<DropDownPair<string, object>>;
                // DataSource is set in UpdateData from the constructor, so q is a list here. Item
                // values are boxed shorts 0 to n-1, so an AfcLevel of 2 selects the third name. A
                // value with no matching item leaves the selection unchanged.
                if (q.Find(d => (short)d.Value == _afcMixerData.AfcLevel.Value) != null)
                {
                    _comboBoxLevel.DropDownSelectItem = q.Find(d => (short)d.Value == _afcMixerData.AfcLevel.Value);
                }
            }
        }

        /// <summary>
        /// 混音类型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AfcType_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void UpdateData()
        {
            #region AFC级别

            // Cleared first because Dictionary.Add throws on a duplicate key.
            _levelDic.Clear();
            // Names come from a comma-separated resource text with empty entries dropped. Each
            // name's position becomes its level value, so three names give the values 0, 1 and 2.
            _levelName = Resources.InAfcView_level.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            var source = new List<DropDownPair<string, object>>();
            for (var i = 0; i < _levelName.Length; i++)
            {
                var item = new DropDownPair<string, object>(_levelName[i], (short)i);
                source.Add(item);
                _levelDic.Add((short)i, _levelName[i]);
            }
            // AfcLevel_PropertyChanged and ChangeLanguage cast this back to
            // List<DropDownPair<string, object>>, so the list type must stay the same.
            _comboBoxLevel.DataSource = source;
            #endregion

            #region 混音类型
            source = new List<DropDownPair<string, object>>();
            for (var i = 0; i < _typeName.Length; i++)
            {
                var item = new DropDownPair<string, object>(_typeName[i], (short)i);
                source.Add(item);
            }
            #endregion
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Buttons are drawn after the base paint, so they sit on top of the background.
            DrawMixerButton(e.Graphics);
            e.Dispose();
        }

        /// <summary>
        /// 自己绘制混音按钮
        /// </summary>
        /// <param name="drawingContext"></param>
        private void DrawMixerButton(Graphics drawingContext)
        {
            // Nothing is drawn until data is bound. Buttons paint in _allButtonList order, and
            // where rectangles overlap, later buttons cover earlier ones.
            if (_afcMixerData != null)
            {
                for (var i = 0; i < _allButtonList.Count; i++)
                {
                    if (!_allButtonList[i].Visible)
                        continue;

                    // Buttons with an empty or negative size are skipped.
                    if (_allButtonList[i].MixRect.Width <= 0 || _allButtonList[i].MixRect.Height <= 0)
                        continue;

                    if (_allButtonList[i].IsShowPic)
                    {
                        // Every visible, enabled button must have a bound IsChecked here, because
                        // its Value is read without a null check.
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
                            // A disabled button without a disabled image is skipped entirely,
                            // caption included.
                            if (_allButtonList[i].UnEnablePic == null)
                                continue;
                            drawingContext.DrawImage(_allButtonList[i].UnEnablePic, _allButtonList[i].MixRect);
                        }

                        FormCommons.UpdateContent(drawingContext, _allButtonList[i].MyText, _allButtonList[i].MixRect);
                    }
                    else
                    {
                        if (_allButtonList[i].Enabled)
                        {
                            var backColor = _allButtonList[i].IsChecked.Value
                                ? _allButtonList[i].CheckedColor
                                : _allButtonList[i].UnCheckedColor;

                            using (Brush brush = new SolidBrush(backColor))
                            {
                                drawingContext.FillRectangle(brush, _allButtonList[i].MixRect);
                            }

                            // The gradient brush spans the control's top half starting at (1, 1),
                            // not the button. Each button's top half therefore samples the part of
                            // that gradient at its own position.
                            using (var buttonShadowPart = new System.Drawing.Drawing2D.LinearGradientBrush(
                                new Rectangle(1, 1, Width, Height / 2),
                                Color.FromArgb(204, 255, 255, 249),
                                Color.FromArgb(51, 240, 227, 196),
                                System.Drawing.Drawing2D.LinearGradientMode.Vertical))
                            {
                                drawingContext.FillRectangle(buttonShadowPart, new Rectangle(_allButtonList[i].MixRect.X, _allButtonList[i].MixRect.Y, _allButtonList[i].MixRect.Width, _allButtonList[i].MixRect.Height / 2));
                            }
                        }
                        else
                        {
                            using (Brush brush = new SolidBrush(_allButtonList[i].UnEnabledColor))
                            {
                                drawingContext.FillRectangle(brush, _allButtonList[i].MixRect);
                            }
                        }

                        using (var stringFormat = new StringFormat())
                        {
                            stringFormat.Alignment = StringAlignment.Center;
                            stringFormat.LineAlignment = StringAlignment.Center;

                            FormCommons.UpdateContent(drawingContext, _allButtonList[i].MyText, _allButtonList[i].MixRect, stringFormat);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 只更新mixButton
        /// </summary>
        /// <param name="mixButton"></param>
        /// <param name="drawingContext"></param>
        private void UpdateBtn(MixButton mixButton, Graphics drawingContext)
        {
            // Same drawing rules as one pass of DrawMixerButton, but without the data check,
            // drawing onto whatever Graphics the caller passes in.
            if (!mixButton.Visible) return;

            if (mixButton.MixRect.Width <= 0 || mixButton.MixRect.Height <= 0) return;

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
                    // Here a missing disabled image ends the method, so no caption is drawn.
                    if (mixButton.UnEnablePic == null)
                        return;
                    drawingContext.DrawImage(mixButton.UnEnablePic, mixButton.MixRect);
                }

                FormCommons.UpdateContent(drawingContext, mixButton.MyText, mixButton.MixRect);
            }
            else
            {
                if (mixButton.Enabled)
                {
                    var backColor = mixButton.IsChecked.Value
                        ? mixButton.CheckedColor
                        : mixButton.UnCheckedColor;

                    using (Brush brush = new SolidBrush(backColor))
                    {
                        drawingContext.FillRectangle(brush, mixButton.MixRect);
                    }

                    using (var buttonShadowPart = new System.Drawing.Drawing2D.LinearGradientBrush(
                        new Rectangle(1, 1, Width, Height / 2),
                        Color.FromArgb(204, 255, 255, 249),
                        Color.FromArgb(51, 240, 227, 196),
                        System.Drawing.Drawing2D.LinearGradientMode.Vertical))
                    {
                        drawingContext.FillRectangle(buttonShadowPart, new Rectangle(mixButton.MixRect.X, mixButton.MixRect.Y, mixButton.MixRect.Width, mixButton.MixRect.Height / 2));
                    }
                }
                else
                {
                    using (Brush brush = new SolidBrush(mixButton.UnEnabledColor))
                    {
                        drawingContext.FillRectangle(brush, mixButton.MixRect);
                    }
                }

                using (var stringFormat = new StringFormat())
                {
                    stringFormat.Alignment = StringAlignment.Center;
                    stringFormat.LineAlignment = StringAlignment.Center;

                    FormCommons.UpdateContent(drawingContext, mixButton.MyText, mixButton.MixRect, stringFormat);
                }
            }
        }

        /// <summary>
        /// 绑定数据值
        /// </summary>
        private void BindValue()
        {
            if (_afcMixerData != null)
            {
                //混音使能值
                _afcMixerData.DuckerMixerValues.PropertyChanged += DuckerMixerValues_PropertyChanged;
                // The Ducker flag drives two handlers because the AutoMixer button is bound to it
                // as well.
                _afcMixerData.DuckerMixerValues.PropertyChanged += AutoMixerValues_PropertyChanged;
                _afcMixerData.SplMixerValues.PropertyChanged += SPLMixerValues_PropertyChanged;
                _afcMixerData.InAncRouter.PropertyChanged += InANCMixerView_PropertyChanged;
                _afcMixerData.InDuckerRouter.PropertyChanged += InDuckerMixerView_PropertyChanged;
                // ByPass feeds the auto mixer pass, which clears the Ducker flag while bypass is
                // on.
                _afcMixerData.ByPass.PropertyChanged += InAutoMixerView_PropertyChanged;

                // The per-input loop takes its count from InAutoMixerValues, so InAncMixerValues
                // and InDuckerMixerValues must be at least that long.
                for (var j = 0; j < _afcMixerData.InAutoMixerValues.Length; j++)
                {
                    _afcMixerData.InAncMixerValues[j].PropertyChanged += InANCMixerView_PropertyChanged;
                    _afcMixerData.InDuckerMixerValues[j].PropertyChanged += InDuckerMixerView_PropertyChanged;
                    _afcMixerData.InAutoMixerValues[j].PropertyChanged += InAutoMixerView_PropertyChanged;
                }
                // Input name handlers are attached for all 16 input buttons, so InputChanName
                // needs 16 entries.
                for (var j = 0; j < _mixButtonList.Count; j++)
                {
                    _afcMixerData.InputChanName[j].PropertyChanged += afcMixerView_PropertyChanged;
                }

                for (var i = 0; i < _afcMixerData.EQFilter.Count; i++)
                {
                    _afcMixerData.EQFilter[i].Gain.PropertyChanged += EQ_PropertyChanged;
                    _afcMixerData.EQFilter[i].Freq.PropertyChanged += EQ_PropertyChanged;
                    _afcMixerData.EQFilter[i].QValue.PropertyChanged += EQ_PropertyChanged;
                }
            }
        }

        /// <summary>
        /// 共振抑制改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Resonance_Changed(object sender, PropertyChangedEventArgs e)
        {
        }
        private void EQ_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// 解除绑定
        /// </summary>
        private void UnBindValue()
        {
            if (_afcMixerData != null)
            {
                // Removes the handlers added in BindValue, UpdateParam and the ViewData setter so
                // the data objects stop calling into this view.
                _afcMixerData.DuckerMixerValues.PropertyChanged -= DuckerMixerValues_PropertyChanged;
                _afcMixerData.DuckerMixerValues.PropertyChanged -= AutoMixerValues_PropertyChanged;
                _afcMixerData.SplMixerValues.PropertyChanged -= SPLMixerValues_PropertyChanged;
                _afcMixerData.InAncRouter.PropertyChanged -= InANCMixerView_PropertyChanged;
                _afcMixerData.InDuckerRouter.PropertyChanged -= InDuckerMixerView_PropertyChanged;
                _afcMixerData.ByPass.PropertyChanged -= InAutoMixerView_PropertyChanged;

                for (var j = 0; j < _afcMixerData.InAutoMixerValues.Length; j++)
                {
                    _afcMixerData.InAncMixerValues[j].PropertyChanged -= InANCMixerView_PropertyChanged;
                    _afcMixerData.InDuckerMixerValues[j].PropertyChanged -= InDuckerMixerView_PropertyChanged;
                    _afcMixerData.InAutoMixerValues[j].PropertyChanged -= InAutoMixerView_PropertyChanged;
                }
                for (var j = 0; j < _mixButtonList.Count; j++)
                {
                    _afcMixerData.InputChanName[j].PropertyChanged -= afcMixerView_PropertyChanged;
                }

                for (var i = 0; i < _afcMixerData.EQFilter.Count; i++)
                {
                    _afcMixerData.EQFilter[i].Gain.PropertyChanged -= EQ_PropertyChanged;
                    _afcMixerData.EQFilter[i].Freq.PropertyChanged -= EQ_PropertyChanged;
                    _afcMixerData.EQFilter[i].QValue.PropertyChanged -= EQ_PropertyChanged;
                    _afcMixerData.EQFilter[i].FType.PropertyChanged -= Resonance_Changed;
                }

                // The level and type handlers, the input value handlers and the button redraw
                // handlers are removed here too. Null entries are skipped in the same way as in
                // the binding code.
                _afcMixerData.AfcLevel.PropertyChanged -= AfcLevel_PropertyChanged;
                _afcMixerData.AfcType.PropertyChanged -= AfcType_PropertyChanged;
                foreach (var item in _afcMixerData.MixerValues)
                {
                    item.PropertyChanged -= afcMixerData_PropertyChanged;
                }
                foreach (var item in _afcMixerData.DanteMixerValues)
                {
                    if (item != null)
                        item.PropertyChanged -= afcMixerData_PropertyChanged;
                }
                foreach (var button in _allButtonList)
                {
                    if (button.IsChecked != null)
                        button.IsChecked.PropertyChanged -= AllButtonList_IsChecked_Changed;
                }
            }
        }

        /// <summary>
        /// 所有按钮数据变化时，更换界面出现冲突
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void afcMixerView_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        public override void ViewDispose()
        {
            base.ViewDispose();

            // Handlers are removed before Dispose so the data objects no longer refer to a
            // disposed view.
            UnBindValue();
            Dispose();
        }

        /// <summary>
        /// 多语言支持
        /// </summary>
        public override void ChangeLanguage()
        {
            base.ChangeLanguage();
            // Captions come from resources. The channel-number captions on the channel buttons are
            // left as they are.
            label_In.Text = Resources.Local_IN_Text;
            label_Out.Text = Resources.Local_OUT_Text;

            checkedButton_TEL.MyText = Resources.TEL_Title;
            checkedButton_USB.MyText = Resources.RECTitle;
            checkedButton_SPL.MyText = Resources.AECView_SPL;
            checkedButton_Ducker.MyText = Resources.AECView_Ducker;
            checkedButton_AutoMixer.MyText = Resources.AECView_AutoMixer;

            Title = Resources.InAFCMixerView_Text;

            //Dante 输入输出
            label_DanteInput.Text = Resources.Dante_IN_Text;
            label_DanteOutput.Text = Resources.Dante_OUT_Text;

            afcMixerView_PropertyChanged(null, null);
            //AFC级别
            _levelName = Resources.InAfcView_level.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            // The existing combo items are renamed in place by index, so the selected item object
            // stays the same. The new resource text must have at least as many names as there are
            // items.
            for (var i = 0; i < ((List<DropDownPair<string, object>>)_comboBoxLevel.DataSource).Count; i++)
            {
                ((List<DropDownPair<string, object>>)_comboBoxLevel.DataSource)[i].Name = _levelName[i];
            }
            _levelDic.Clear();
            for (var i = 0; i < _levelName.Length; i++)
            {
                _levelDic.Add((short)i, _levelName[i]);
            }
            // The combo's shown text is refreshed from the renamed selected item, and the final
            // call re-selects the item from AfcLevel.
            if (_comboBoxLevel.DropDownSelectItem != null)
            {
                _comboBoxLevel.MyText = _comboBoxLevel.DropDownSelectItem.Name;
            }
            AfcLevel_PropertyChanged(null, null);
        }

        /// <summary>
        /// 全部复位
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void normalButton_ResetAll_Click(object sender, EventArgs e)
        {
            if (_afcMixerData != null)
            {
                for (var i = 0; i < _afcMixerData.EQFilter.Count; i++)
                {
                    _afcMixerData.EQFilter[i].Gain.Value = 0;
                }
            }
        }

        /// <summary>
        /// Ducker值改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DuckerMixerValues_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (_afcMixerData != null)
            {
                // Turning the flag on takes out of the mix every local input in the ducker group
                // among the first InChnnNum, plus the input named by InDuckerRouter when it is
                // below NoRoute. With InDuckerMixerValues[2] true and the router at 5,
                // MixerValues[2] and MixerValues[5] become false.
                if (_afcMixerData.DuckerMixerValues.Value)
                {
                    for (var i = 0; i < BasicConfig.ModuleInfo.InChnnNum; i++)
                    {
                        if (_afcMixerData.InDuckerMixerValues[i].Value)
                        {
                            _afcMixerData.MixerValues[i].Value = false;
                        }
                    }

                    var curIndex = _afcMixerData.InDuckerRouter.Value;
                    if (curIndex < MixerViewData.NoRoute)
                    {
                        _afcMixerData.MixerValues[curIndex].Value = false;
                    }
                }
            }
            // Runs whatever the flag's value, so turning the flag off lets IsInButtonEnabled
            // re-enable inputs and restore saved values. The outputs are then re-evaluated.
            IsInButtonEnabled();
            IsOutButtonEnabled();
        }

        /// <summary>
        /// SPL值改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SPLMixerValues_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (_afcMixerData != null)
            {
                // Same steps as the ducker handler, using the ANC group and InAncRouter.
                if (_afcMixerData.SplMixerValues.Value)
                {
                    for (var i = 0; i < BasicConfig.ModuleInfo.InChnnNum; i++)
                    {
                        if (_afcMixerData.InAncMixerValues[i].Value)
                        {
                            _afcMixerData.MixerValues[i].Value = false;
                        }
                    }

                    var curIndex = _afcMixerData.InAncRouter.Value;
                    if (curIndex < MixerViewData.NoRoute)
                    {
                        _afcMixerData.MixerValues[curIndex].Value = false;
                    }
                }
            }
            IsInButtonEnabled();
            IsOutButtonEnabled();
        }

        /// <summary>
        /// Automixer值改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AutoMixerValues_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only recomputes enables. Values of auto mixer inputs are cleared inside
            // IsInButtonEnabled.
            IsInButtonEnabled();
            IsOutButtonEnabled();
        }

        /// <summary>
        /// 混合矩阵
        /// </summary>
        private void IsInButtonEnabled()
        {
            // While the Ducker or SPL flag is on, each local input is tested in order: in the
            // ducker group with Ducker on, in the ANC group with SPL on, or, on modules with an
            // auto mixer, in the auto mixer group with Ducker on. The first match disables the
            // button, and an input matching none is enabled.
            if (_afcMixerData != null && (_afcMixerData.DuckerMixerValues.Value || _afcMixerData.SplMixerValues.Value))
            {

                for (var i = 0; i < BasicConfig.ModuleInfo.InChnnNum; i++)
                {
                    bool wasEnabled = _mixButtonList[i].Enabled;

                    if (_afcMixerData.DuckerMixerValues.Value)
                    {
                        if (_afcMixerData.InDuckerMixerValues[i].Value)
                        {
                            // The value is saved only while the button is still enabled. On later
                            // passes the value is already false, and saving it again would lose
                            // the original.
                            if (wasEnabled)
                            {
                                _saveStatus[i] = _afcMixerData.MixerValues[i].Value;
                                _afcMixerData.MixerValues[i].Value = false;
                            }

                            _mixButtonList[i].Enabled = false;

                            continue;
                        }
                    }

                    if (_afcMixerData.SplMixerValues.Value)
                    {
                        if (_afcMixerData.InAncMixerValues[i].Value)
                        {
                            if (wasEnabled)
                            {
                                _saveStatus[i] = _afcMixerData.MixerValues[i].Value;
                                _afcMixerData.MixerValues[i].Value = false;
                            }

                            _mixButtonList[i].Enabled = false;

                            continue;
                        }
                    }

                    if (BasicConfig.ModuleInfo.IsHaveAutoMixer)
                    {
                        if (_afcMixerData.DuckerMixerValues.Value)
                        {
                            if (_afcMixerData.InAutoMixerValues[i].Value)
                            {
                                if (wasEnabled)
                                {
                                    _saveStatus[i] = _afcMixerData.MixerValues[i].Value;
                                    _afcMixerData.MixerValues[i].Value = false;
                                }

                                _mixButtonList[i].Enabled = false;

                                continue;
                            }
                        }
                    }

                    // A button coming back from disabled gets its saved value, and one that was
                    // already enabled keeps its current value. Example with an auto mixer: Ducker
                    // is on and input 2 is only in the auto mixer group and on, which gives
                    // _saveStatus[2] true, a cleared value and a disabled button. When the flag
                    // goes off, the else branch finds the button disabled and writes true back.
                    if (!wasEnabled)
                        _afcMixerData.MixerValues[i].Value = _saveStatus[i];
                    _mixButtonList[i].Enabled = true;
                }
            }
            else
            {
                // With neither flag on, every counted input is re-enabled, and those that were
                // disabled get their saved values back.
                for (var i = 0; i < BasicConfig.ModuleInfo.InChnnNum; i++)
                {
                    bool wasEnabled = _mixButtonList[i].Enabled;

                    if (!wasEnabled)
                        _afcMixerData.MixerValues[i].Value = _saveStatus[i];
                    _mixButtonList[i].Enabled = true;
                }
            }

            if (_afcMixerData != null && (_afcMixerData.DuckerMixerValues.Value || _afcMixerData.SplMixerValues.Value))
            {

                // The digital inputs go through the same rules with _saveDanteStatus, taking the
                // auto mixer test from DanteInAutoMixerValues.
                for (var i = 0; i < BasicConfig.ModuleInfo.InDigitChnNum; i++)
                {
                    bool wasEnabled = _danteMixButtonList[i].Enabled;

                    if (_afcMixerData.DuckerMixerValues.Value)
                    {
                        if (_afcMixerData.InDuckerMixerValues[i].Value)
                        {
                            if (wasEnabled)
                            {
                                _saveDanteStatus[i] = _afcMixerData.DanteMixerValues[i].Value;
                                _afcMixerData.DanteMixerValues[i].Value = false;
                            }

                            _danteMixButtonList[i].Enabled = false;

                            continue;
                        }
                    }

                    if (_afcMixerData.SplMixerValues.Value)
                    {
                        if (_afcMixerData.InAncMixerValues[i].Value)
                        {
                            if (wasEnabled)
                            {
                                _saveDanteStatus[i] = _afcMixerData.DanteMixerValues[i].Value;
                                _afcMixerData.DanteMixerValues[i].Value = false;
                            }

                            _danteMixButtonList[i].Enabled = false;

                            continue;
                        }
                    }

                    if (BasicConfig.ModuleInfo.IsHaveAutoMixer)
                    {
                        if (_afcMixerData.DuckerMixerValues.Value)
                        {
                            if (_afcMixerData.DanteInAutoMixerValues[i].Value)
                            {
                                if (wasEnabled)
                                {
                                    _saveDanteStatus[i] = _afcMixerData.DanteMixerValues[i].Value;
                                    _afcMixerData.DanteMixerValues[i].Value = false;
                                }

                                _danteMixButtonList[i].Enabled = false;

                                continue;
                            }
                        }
                    }

                    if (!wasEnabled)
                        _afcMixerData.DanteMixerValues[i].Value = _saveDanteStatus[i];
                    _danteMixButtonList[i].Enabled = true;
                }
            }
            else
            {
                for (var i = 0; i < BasicConfig.ModuleInfo.InDigitChnNum; i++)
                {
                    bool wasEnabled = _danteMixButtonList[i].Enabled;

                    if (!wasEnabled)
                        _afcMixerData.DanteMixerValues[i].Value = _saveDanteStatus[i];
                    _danteMixButtonList[i].Enabled = true;
                }
            }
        }

        /// <summary>
        /// ANS改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InANCMixerView_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (_afcMixerData != null)
            {
                // SPL can be enabled when at least one input is in the ANC group or the router
                // points below NoRoute. With all group flags false and the router at NoRoute, the
                // SPL button is disabled.
                IsAncEnable = !_afcMixerData.InAncMixerValues.All(v => !v.Value) ||
                               _afcMixerData.InAncRouter.Value < MixerViewData.NoRoute;

                // Then re-applies the SPL clearing and the enable passes for the new group.
                SPLMixerValues_PropertyChanged(null, null);
            }
        }

        /// <summary>
        /// Ducker改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InDuckerMixerView_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (_afcMixerData != null)
            {
                // The Ducker button follows the same rule with the ducker group and
                // InDuckerRouter.
                IsDuckerEnable = !_afcMixerData.InDuckerMixerValues.All(v => !v.Value) ||
                               _afcMixerData.InDuckerRouter.Value < MixerViewData.NoRoute;

                // Then re-applies the Ducker clearing and the enable passes for the new group.
                DuckerMixerValues_PropertyChanged(null, null);
            }

        }

        /// <summary>
        /// AutoMixer。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InAutoMixerView_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (_afcMixerData != null)
            {
                bool danteAutoMixer = false;
                bool noDanteAutoMixer = false;
                // Without digital channels DanteInAutoMixerValues is not read, and
                // danteAutoMixer and noDanteAutoMixer both stay false.
                if (BasicConfig.ModuleInfo.InDigitChnNum > 0)
                {
                    danteAutoMixer = _afcMixerData.DanteInAutoMixerValues.ToList().GetRange(0, BasicConfig.ModuleInfo.InDigitChnNum).Exists(d => d.Value);
                    noDanteAutoMixer = _afcMixerData.DanteInAutoMixerValues
                        .ToList()
                        .GetRange(0, BasicConfig.ModuleInfo.InDigitChnNum)
                        .All(v => !v.Value);
                }

                // This reads as local-any OR (digital-any AND NOT bypass), so a flagged local
                // input keeps AutoMixer enabled even with bypass on.
                IsAutoMixerEnable = !_afcMixerData.InAutoMixerValues.All(v => !v.Value) ||
                               danteAutoMixer && !_afcMixerData.ByPass.Value;

                // The ducker flag is forced off when neither local nor digital inputs feed the
                // auto mixer, or when bypass is on. With InDigitChnNum at 0, noDanteAutoMixer
                // stays false, so then only bypass clears it.
                if (_afcMixerData.InAutoMixerValues.All(v => !v.Value) && noDanteAutoMixer || _afcMixerData.ByPass.Value)
                {
                    _afcMixerData.DuckerMixerValues.Value = false;
                }
                // Enables are recomputed last, after the Ducker flag may have been cleared.
                AutoMixerValues_PropertyChanged(null, null);
            }
        }
    }
}

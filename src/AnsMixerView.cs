/*
 * Draws an ANS mixer routing panel and lets the user edit it. Its toggle buttons are painted by
 * hand; they are not hosted as child controls. Setting ViewData binds each MixButton's IsChecked
 * to a boolean NotifyValue in an InAnsMixerViewData, plus one value from AllMixerViewData. It then
 * lays out up to four 16-button columns (local in, local out, Dante in, Dante out) and subscribes
 * to change events. A click hit-tests _allButtonList and flips the bound value. The change event
 * repaints, and the data handlers recompute which inputs and outputs are enabled, clearing or
 * restoring mixer values as ducker, SPL and auto-mixer routing change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Ixdenex.bas;
using Ixdenex.bas.Configuration;
using Ixdenex.bas.Helper;
using Ixdenex.bas.Manager;
using Ixdenex.bas.NetData;
using Ixdenex.app.Configuration;
using Ixdenex.app.Configuration.DeviceConfig;
using Ixdenex.app.Lib;
using Ixdenex.app.Properties;
using Ixdenex.app.Service;
using Ixdenex.gui;
using Ixdenex.gui.Lib;
using Ixdenex.gui.UserControls;

namespace Ixdenex.app.View.SimpleView
{
    /// <summary>
    /// Buttons here are MixButton objects, each holding a rectangle, texts, images and a bound
    /// value. OnPaint and UpdateBtn draw them on the view's surface, and MouseDown hit-tests them,
    /// so they have no window handles or focus of their own.
    /// </summary>
    public class AnsMixerView : BaseView
    {
        /// <summary>
        /// Supplies the TEL button's value in UpdateParam. The ViewData setter refreshes it from
        /// ViewDataService before the ANS data is applied.
        /// </summary>
        private AllMixerViewData _allMixerViewData;
        /// <summary>
        /// The bound ANS mixer data. Nothing is drawn, and no data handler acts, while this is
        /// null.
        /// </summary>
        private InAnsMixerViewData _ansMixerViewData;
        private ComboFormBox _comboBoxLevel;
        private Label _labelOutput;
        /// <summary>
        /// Local output buttons. Index i is output channel i; only the first OutChnnNum are shown.
        /// </summary>
        private readonly List<MixButton> _checkedOutButtonList;
        /// <summary>
        /// Dante input buttons. Only the first InDigitChnNum are shown and bound, and the same
        /// limit applies to the Dante output list below with OutDigitChnNum.
        /// </summary>
        private readonly List<MixButton> _danteInBtnList;
        private readonly List<MixButton> _danteOutBtnList;
        private MixButton _checkedButtonUsb;
        private MixButton _checkedButtonTel;
        private MixButton _myCheckButtonAutoMixer;
        private MixButton _myCheckButtonDucker;
        private Label _labelDanteInput;
        private Label _labelDanteOutput;
        private Label _lblAnsLevel;
        private Panel _panelLevel;
        private Panel _pnlLocalOut;
        private Panel _pnlRemoteIn;
        private Panel _pnlRemoteOut;
        private MixButton _myCheckButtonSpl;
        /// <summary>
        /// Maps a level value (step index times 6) to its display name, for example 12 to the
        /// second name after the skipped first entry. UpdateData and ChangeLanguage rebuild it.
        /// </summary>
        private readonly Dictionary<int, string> _levelDic = new Dictionary<int, string>();

        /// <summary>
        /// Every drawable button in a fixed order: 16 local in, 16 local out, 16 Dante in, 16 Dante
        /// out, then USB, TEL, auto mixer, ducker and SPL. That order decides both paint order and
        /// which button wins a hit test where rectangles overlap.
        /// </summary>
        private readonly List<MixButton> _allButtonList = new List<MixButton>();
        /// <summary>
        /// Local input buttons, one per analog input channel; index i reads and writes
        /// MixerValues[i].
        /// </summary>
        private readonly List<MixButton> _myCheckButtonList;
        /// <summary>
        /// Backing flags for the enable properties below. They start true to match the default
        /// Enabled state of new buttons, so a first assignment of true changes nothing.
        /// </summary>
        private bool _isAncEnable = true;
        private bool _isAutoMixerEnable = true;
        private bool _isDuckerEnable = true;

        /// <summary>
        /// True only when the module has both Dante and the double DSP. It decides whether the two
        /// Dante columns get space and labels in AutoLayOut.
        /// </summary>
        private bool _isHaveDante1616 = true;
        /// <summary>
        /// Initial level names, replaced in UpdateData by the comma-split resource string.
        /// </summary>
        private string[] _levelName = new[] { "0dB", "6dB", "12dB", "18dB", "24dB", "30dB" };
        private ToolTip _toolTip;
        /// <summary>
        /// Labels for the local buttons. In the IsUnNormal layout, buttons 8 to 15 take entries 4
        /// to 11 ("5" to "12"), so the visible buttons 0–3 and 8–15 read 1 to 12 without a gap.
        /// </summary>
        private readonly string[] disText = new[]
            {
                "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15", "16"
            };

        /// <summary>
        /// Per-channel mixer values saved by IsInButtonEnabled when a local input button is
        /// disabled, and written back when it is re-enabled. The Dante array below does the same
        /// for Dante inputs.
        /// </summary>
        private readonly bool[] _saveStatus = new bool[17];
        private readonly bool[] _saveDanteStatus = new bool[17];
        private UPanel _uPanel1;
        private Label _labelInput;
        private UPanel _uPanel2;
        private Panel _pnlLocalIn;
        private IContainer components;

        /// <summary>
        /// Builds the fixed button set before any data exists. Layout and level list come next, and
        /// binding waits for the ViewData setter, so the first paint draws no buttons.
        /// </summary>
        public AnsMixerView():base(EViewType.InOutMixer, true)
        {
            InitializeComponent();
            FormCommons.ChangeFontSize(Controls);
            _comboBoxLevel.SetFont(DevManager.GlobalFont);
            _labelOutput.Text = Resources.MainView_Output;
            
            _myCheckButtonList = new List<MixButton>();
            // Each of the four columns gets 16 buttons. Indices 0–7 get InIndex 0 and OutIndex i,
            // and 8–15 get InIndex 1 and OutIndex i−8; for example, i = 10 gives (1, 2).
            for (var i = 0; i < 16; i++)
            {
                var mixButton = new MixButton
                {
                    InIndex = i < 8 ? 0 : 1,
                    OutIndex = i < 8 ? i : i - 8
                };
                _myCheckButtonList.Add(mixButton);
            }
            // Adding each list right after it is filled fixes the order of _allButtonList that
            // hit-testing and painting rely on.
            _allButtonList.AddRange(_myCheckButtonList);


            _checkedOutButtonList = new List<MixButton>();
            for (var i = 0; i < 16; i++)
            {
                var mixButton = new MixButton
                {
                    InIndex = i < 8 ? 0 : 1,
                    OutIndex = i < 8 ? i : i - 8
                };
                _checkedOutButtonList.Add(mixButton);
            }
            _allButtonList.AddRange(_checkedOutButtonList);
            _danteInBtnList = new List<MixButton>();
            for (var i = 0; i < 16; i++)
            {
                var mixButton = new MixButton
                {
                    InIndex = i < 8 ? 0 : 1,
                    OutIndex = i < 8 ? i : i - 8
                };
                _danteInBtnList.Add(mixButton);
            }
            _allButtonList.AddRange(_danteInBtnList);
            _danteOutBtnList = new List<MixButton>();
            for (var i = 0; i < 16; i++)
            {
                var mixButton = new MixButton
                {
                    InIndex = i < 8 ? 0 : 1,
                    OutIndex = i < 8 ? i : i - 8
                };
                _danteOutBtnList.Add(mixButton);
            }
            _allButtonList.AddRange(_danteOutBtnList);
            // The USB, TEL, auto-mixer, ducker and SPL buttons are drawn as coloured rectangles
            // instead of images (IsShowPic false), in green when checked.
            _checkedButtonUsb = new MixButton
            {
                IsShowPic = false,
                CheckedColor = Color.FromArgb(162, 239, 125)
            };
            _allButtonList.Add(_checkedButtonUsb);
            _checkedButtonTel = new MixButton
            {
                IsShowPic = false,
                CheckedColor = Color.FromArgb(162, 239, 125)
            };
            _allButtonList.Add(_checkedButtonTel);

            _myCheckButtonAutoMixer = new MixButton
            {
                IsShowPic = false,
                CheckedColor = Color.FromArgb(162, 239, 125)
            };
            _allButtonList.Add(_myCheckButtonAutoMixer);

            _myCheckButtonDucker = new MixButton
            {
                IsShowPic = false,
                CheckedColor = Color.FromArgb(162, 239, 125)
            };
            _allButtonList.Add(_myCheckButtonDucker);



            _myCheckButtonSpl = new MixButton
            {
                IsShowPic = false,
                CheckedColor = Color.FromArgb(162, 239, 125)
            };
            _allButtonList.Add(_myCheckButtonSpl);

            // AutoLayOut must run before UpdateData only in the sense that both need the designer
            // controls from InitializeComponent; the MouseDown hook enables clicking once buttons
            // exist.
            AutoLayOut();
            UpdateData();
            MouseDown += MixerView_MouseDown;
        }

        /// <summary>
        /// Setting a new value enables or disables the hidden auto-mixer button; an equal value
        /// does nothing.
        /// </summary>
        private bool IsAutoMixerEnable
        {
            get
            {
                return _isAutoMixerEnable;
            }
            set
            {
                if (_isAutoMixerEnable != value)
                {
                    _isAutoMixerEnable = value;
                    _myCheckButtonAutoMixer.Enabled = _isAutoMixerEnable;
                }
            }
        }


        /// <summary>
        /// Turns a click into a toggle. It is ignored while the UI is locked or the user is not an
        /// admin, on disabled buttons, and on buttons that have no bound value yet.
        /// </summary>
        private void MixerView_MouseDown(object sender, MouseEventArgs e)
        {
            if (Win32.LockControl || !Win32.IsAdmin)
            {
                return;
            }
            _curPoint = new Point(e.X, e.Y);
            MixButton mixButton = GetMixButton();
            if (mixButton != null)
            {
                if (!mixButton.Enabled)
                {
                    return;
                }
                if (mixButton.IsChecked == null)
                {
                    return;
                }
                // Flipping the bound value raises its PropertyChanged, which reaches
                // AllButtonList_IsChecked_Changed and any data handlers. Invalidate then repaints
                // the whole view.
                mixButton.IsChecked.Value = !mixButton.IsChecked.Value;
                Invalidate();
            }
        }
        /// <summary>
        /// The last click position, kept for GetMixButton.
        /// </summary>
        private Point _curPoint;
        private MixButton GetMixButton()
        {
            // Returns the first visible button in _allButtonList order whose rectangle holds the
            // point.
            return _allButtonList.Find(d => d.Visible && d.MixRect.Contains(_curPoint));
        }

        /// <summary>
        /// Enables or disables the ducker button only when the value actually changes;
        /// InDuckerMixerView_PropertyChanged sets it.
        /// </summary>
        private bool IsDuckerEnable
        {
            get
            {
                return _isDuckerEnable;
            }
            set
            {
                if (_isDuckerEnable != value)
                {
                    _isDuckerEnable = value;
                    _myCheckButtonDucker.Enabled = _isDuckerEnable;
                }
            }
        }

        /// <summary>
        /// Enables or disables the SPL button, not an ANC button, despite the name;
        /// InANCMixerView_PropertyChanged sets it.
        /// </summary>
        private bool IsAncEnable
        {
            get
            {
                return _isAncEnable;
            }
            set
            {
                if (_isAncEnable != value)
                {
                    _isAncEnable = value;
                    _myCheckButtonSpl.Enabled = _isAncEnable;
                }
            }
        }


        /// <summary>
        /// Swapping the data object first detaches handlers from the old one, then stores and binds
        /// the new one. Assigning the same instance again does nothing.
        /// </summary>
        public InAnsMixerViewData AnsMixerViewData
        {
            get
            {
                return _ansMixerViewData;
            }
            set
            {
                if (_ansMixerViewData != value)
                {
                    UnBindValue();
                    _ansMixerViewData = value;
                    UpdateParam();
                }
            }
        }

        /// <summary>
        /// The cast throws InvalidCastException for any view data that is not InAnsMixerViewData.
        /// </summary>
        public override IViewData ViewData
        {
            get
            {
                return AnsMixerViewData;
            }
            set
            {
                // Refreshed before AnsMixerViewData is assigned, so that UpdateParam, triggered by
                // that setter, can bind the TEL button.
                _allMixerViewData = GetAllMixerViewData();
                AnsMixerViewData = (InAnsMixerViewData)value;
            }
        }

        public AllMixerViewData AllMixerViewData
        {
            get
            {
                // Always fetches from ViewDataService; the cached field is not returned.
                return GetAllMixerViewData();
            }
            set
            {
                if (_allMixerViewData != value)
                {
                    _allMixerViewData = value;
                    UpdateParam();
                }
            }
        }

        /// <summary>
        /// Re-applies the configured input-view background colour after the base class switches
        /// view type.
        /// </summary>
        public override void SetView(EViewType inOrOut)
        {
            base.SetView(inOrOut);
            BackColor = ConfigHelper.GetColor(Configuration.DeviceConfig.SysConfig.InViewColor);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            DrawMixerButton(e.Graphics);

            e.Dispose();
        }

        /// <summary>
        /// Paints every visible button from _allButtonList in list order. Picture buttons show the
        /// checked, unchecked or disabled image with centred text; a disabled one without a
        /// disabled image is skipped entirely, text included. Colour buttons are filled with their
        /// state colour, given a gloss on the top half, and labelled. UpdateBtn holds the same
        /// logic for one button.
        /// </summary>
        private void DrawMixerButton(Graphics drawingContext)
        {
            if (_ansMixerViewData != null)
            {
                for (var i = 0; i < _allButtonList.Count; i++)
                {
                    if (!_allButtonList[i].Visible)
                    {
                        continue;
                    }
                    // Both branches read IsChecked.Value for enabled buttons, so every visible
                    // enabled button must already be bound. UpdateParam ensures this for the
                    // buttons it makes visible.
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
                            if (_allButtonList[i].UnEnablePic == null)
                            {
                                continue;
                            }
                            drawingContext.DrawImage(_allButtonList[i].UnEnablePic, _allButtonList[i].MixRect);
                        }
                        FormCommons.UpdateContent(drawingContext, _allButtonList[i].MyText, _allButtonList[i].MixRect);
                    }
                    else
                    {
                        if (_allButtonList[i].Enabled)
                        {

                            var color = _allButtonList[i].IsChecked.Value
                                            ? _allButtonList[i].CheckedColor
                                            : _allButtonList[i].UnCheckedColor;
                            using (Brush txtBrush = new SolidBrush(color))
                            {
                                drawingContext.FillRectangle(txtBrush, _allButtonList[i].MixRect);
                            }

                            // The gradient spans the top half of the whole view, not of the
                            // button. Each button's top half therefore shows the part of one
                            // shared fade (alpha 204 down to 51) at its own height.
                            using (var lgnBrush = new LinearGradientBrush(new Rectangle(1, 1, Width, Height / 2),
                                Color.FromArgb(204, 255, 255, 249), Color.FromArgb(51, 240, 227, 196),
                                LinearGradientMode.Vertical))
                            {
                                drawingContext.FillRectangle(lgnBrush, new Rectangle(_allButtonList[i].MixRect.X,
                                    _allButtonList[i].MixRect.Y, _allButtonList[i].MixRect.Width,
                                    _allButtonList[i].MixRect.Height / 2));
                            }
                        }
                        else
                        {
                            using (Brush txtBrush = new SolidBrush(_allButtonList[i].UnEnabledColor))
                            {
                                drawingContext.FillRectangle(txtBrush, _allButtonList[i].MixRect);
                            }
                        }
                        using (StringFormat drawFormat = new StringFormat())
                        {
                            drawFormat.Alignment = StringAlignment.Center;
                            drawFormat.LineAlignment = StringAlignment.Center;
                            FormCommons.UpdateContent(drawingContext, _allButtonList[i].MyText, _allButtonList[i].MixRect,
                                drawFormat);
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Places the panels side by side: 5 px apart, starting at x = 8, each 112 px wide per the
        /// designer. With Dante, local in sits at 8, local out at 125, Dante in at 242, Dante out
        /// at 359 and the level panel at 476, giving Width = 476 + 142 + 5 = 623. Without Dante,
        /// the level panel moves to 242 and Width becomes 389.
        /// </summary>
        private void AutoLayOut()
        {
            // Read again on each layout so that a module change is picked up when UpdateParam
            // re-runs the layout.
            _isHaveDante1616 = BasicConfig.ModuleInfo.IsHaveDante && BasicConfig.ModuleInfo.IsHaveDoubleDsp;
            UiInit();
            var gap = 5;
            var x = 8;
            var panelWidth = _pnlLocalIn.Width;
            _pnlLocalIn.Location = new Point(x, 20);
            x = panelWidth + gap + x;
            _pnlLocalOut.Location = new Point(x, 20);
            x = panelWidth + gap + x;
            if (_isHaveDante1616)
            {
                _pnlRemoteIn.Location = new Point(x, 20);
                x = panelWidth + gap + x;
                _pnlRemoteOut.Location = new Point(x, 20);
                x = panelWidth + gap + x;
            }
            _panelLevel.Location = new Point(x, 20);
            x = _panelLevel.Width + gap + x;
            Width = x;
        }

        /// <summary>
        /// Sets button texts, images and rectangles per column. Rows start at y = 41 and step 31,
        /// so row 7 sits at 258. Buttons 8–15 restart at row 41 in a second sub-column, and each
        /// column is 115 px right of the previous one.
        /// </summary>
        private void UiInit()
        {
            var checkButtonLeftIn = 12;
            var checkButtonLeftInShort = 60;
            var checkButtonTop = 41;
            var buttonTop = checkButtonTop;
            _labelInput.Location = new Point(14, 22);
            _labelOutput.Location = new Point(129, 22);
            _labelDanteInput.Location = new Point(244, 22);
            _labelDanteOutput.Location = new Point(359, 22);

            _labelDanteInput.Visible = _isHaveDante1616;
            _labelDanteOutput.Visible = _isHaveDante1616;

            // In IsUnNormal mode, buttons 4–7 are hidden by UpdateParam, and buttons 8–15 are
            // labelled from disText[i − 4] so the numbering continues after 4.
            if (BasicConfig.ModuleInfo.IsUnNormal)
            {
                for (int i = 0; i < 16; i++)
                {
                    if (i >= 8)
                    {
                        _checkedOutButtonList[i].MyText = disText[i - 4];
                        _myCheckButtonList[i].MyText = disText[i - 4];
                    }
                    else
                    {
                        _checkedOutButtonList[i].MyText = disText[i];
                        _myCheckButtonList[i].MyText = disText[i];
                    }
                }
            }
            else
            {
                for (int i = 0; i < 16; i++)
                {
                    _checkedOutButtonList[i].MyText = disText[i];
                    _myCheckButtonList[i].MyText = disText[i];
                }
            }
            for (int i = 0; i < _myCheckButtonList.Count; i++)
            {
                // With 8 channels or fewer, the buttons are 88 px wide with the large images.
                // Above 8, they are 40 px wide with the small images, so that two sub-columns of
                // eight fit side by side at x = 12 and x = 60.
                if (BasicConfig.ModuleConfig.ModuleInfo.InChnnNum <= 8)
                {
                    _myCheckButtonList[i].MixRect = new Rectangle(checkButtonLeftIn, buttonTop, 88, 25);
                    _myCheckButtonList[i].CheckedBackPic = Resources.AFC_MIC2_L;
                    _myCheckButtonList[i].UnCheckedBackPic = Resources.AFC_UNSET1_L;
                    _myCheckButtonList[i].UnEnablePic = Resources.AFC_MIC3_L;
                }
                else
                {
                    _myCheckButtonList[i].MixRect = new Rectangle(checkButtonLeftInShort, buttonTop, 40, 25);
                    _myCheckButtonList[i].CheckedBackPic = Resources.AFC_MIC2;
                    _myCheckButtonList[i].UnCheckedBackPic = Resources.AFC_UNSET1;
                    _myCheckButtonList[i].UnEnablePic = Resources.AFC_MIC3;
                }
                // The location is set again after the rectangle is built. This puts buttons 0–7 at
                // the left x and 8–15 at the short x, whichever width was chosen.
                if (i < 8)
                {
                    _myCheckButtonList[i].MixRect.Location = new Point(checkButtonLeftIn, buttonTop);
                }
                else
                {
                    _myCheckButtonList[i].MixRect.Location = new Point(checkButtonLeftInShort, buttonTop);
                }
                // After button 7 the row resets to 41; after button 15 it ends at 258 + 31 = 289,
                // the row the extra buttons below use.
                buttonTop = i == 7 ? checkButtonTop : buttonTop + 31;
            }
            // Auto mixer and SPL share the rectangle at y = 289. UpdateParam keeps the auto-mixer
            // button hidden, so hit-testing and painting there reach the SPL button, and the
            // ducker button sits one row lower at 320.
            _myCheckButtonAutoMixer.MixRect = new Rectangle(checkButtonLeftIn, buttonTop, 88, 25);
            _myCheckButtonSpl.MixRect = new Rectangle(checkButtonLeftIn, buttonTop, 88, 25);
            _myCheckButtonDucker.MixRect = new Rectangle(checkButtonLeftIn, buttonTop + 31, 88, 25);
            // Shifts both x positions to the local-output column (127 and 175).
            checkButtonLeftIn = checkButtonLeftIn + 115;
            checkButtonLeftInShort = checkButtonLeftInShort + 115;
            buttonTop = checkButtonTop;
            for (int i = 0; i < _checkedOutButtonList.Count; i++)
            {
                if (BasicConfig.ModuleConfig.ModuleInfo.OutChnnNum <=8)
                {
                    _checkedOutButtonList[i].MixRect = new Rectangle(checkButtonLeftIn, buttonTop, 88, 25);
                    _checkedOutButtonList[i].CheckedBackPic = Resources.AFC_spk2_L;
                    _checkedOutButtonList[i].UnCheckedBackPic = Resources.AFC_UNSET1_L;
                    _checkedOutButtonList[i].UnEnablePic = Resources.AFC_MIC3_L;
                }
                else
                {
                    _checkedOutButtonList[i].MixRect = new Rectangle(checkButtonLeftInShort, buttonTop, 40, 25);
                    _checkedOutButtonList[i].CheckedBackPic = Resources.AFC_spk2;
                    _checkedOutButtonList[i].UnCheckedBackPic = Resources.AFC_UNSET1;
                    _checkedOutButtonList[i].UnEnablePic = Resources.AFC_MIC3;
                }
                if (i < 8 )
                {
                    _checkedOutButtonList[i].MixRect.Location = new Point(checkButtonLeftIn, buttonTop);
                }
                else
                {
                    _checkedOutButtonList[i].MixRect.Location = new Point(checkButtonLeftInShort, buttonTop);
                }
                buttonTop = i == 7 ? checkButtonTop : buttonTop + 31;
            }

            // USB and TEL go below the local outputs, at y = 289 and 320, reusing the row where
            // the output loop ended.
            _checkedButtonUsb.MixRect = new Rectangle(checkButtonLeftIn, buttonTop, 88, 25);
            buttonTop = buttonTop + 31;
            _checkedButtonTel.MixRect = new Rectangle(checkButtonLeftIn, buttonTop, 88, 25);

            _uPanel1.Location = new Point(117, 30);


            checkButtonLeftIn = checkButtonLeftIn + 115;
            checkButtonLeftInShort = checkButtonLeftInShort + 115;
            buttonTop = checkButtonTop;

            // Dante buttons are numbered 1 to 16 plainly. Their size depends on InDigitChnNum
            // (inputs) or OutDigitChnNum (outputs), just as the local columns depend on the analog
            // channel counts.
            for (int i = 0; i < _danteInBtnList.Count; i++)
            {
                _danteInBtnList[i].MyText = (i + 1).ToString();
                if (BasicConfig.ModuleConfig.ModuleInfo.InDigitChnNum <= 8)
                {
                    _danteInBtnList[i].MixRect = new Rectangle(checkButtonLeftIn, buttonTop, 88, 25);
                    _danteInBtnList[i].CheckedBackPic = Resources.AFC_MIC2_L;
                    _danteInBtnList[i].UnCheckedBackPic = Resources.AFC_UNSET1_L;
                    _danteInBtnList[i].UnEnablePic = Resources.AFC_MIC3_L;
                }
                else
                {
                    _danteInBtnList[i].MixRect = new Rectangle(checkButtonLeftInShort, buttonTop, 40, 25);
                    _danteInBtnList[i].CheckedBackPic = Resources.AFC_MIC2;
                    _danteInBtnList[i].UnCheckedBackPic = Resources.AFC_UNSET1;
                    _danteInBtnList[i].UnEnablePic = Resources.AFC_MIC3;
                }
                if (i < 8)
                {
                    _danteInBtnList[i].MixRect.Location = new Point(checkButtonLeftIn, buttonTop);
                }
                else
                {
                    _danteInBtnList[i].MixRect.Location = new Point(checkButtonLeftInShort, buttonTop);
                }
                buttonTop = i == 7 ? checkButtonTop : buttonTop + 31;

            }
            checkButtonLeftIn = checkButtonLeftIn + 115;
            checkButtonLeftInShort = checkButtonLeftInShort + 115;
            buttonTop = checkButtonTop;

            for (int i = 0; i < _danteOutBtnList.Count; i++)
            {
                _danteOutBtnList[i].MyText = (i + 1).ToString();
                if (BasicConfig.ModuleConfig.ModuleInfo.OutDigitChnNum <= 8)
                {
                    _danteOutBtnList[i].MixRect = new Rectangle(checkButtonLeftIn, buttonTop, 88, 25);
                    _danteOutBtnList[i].CheckedBackPic = Resources.AFC_spk2_L;
                    _danteOutBtnList[i].UnCheckedBackPic = Resources.AFC_UNSET1_L;
                    _danteOutBtnList[i].UnEnablePic = Resources.AFC_MIC3_L;
                }
                else
                {
                    _danteOutBtnList[i].MixRect = new Rectangle(checkButtonLeftInShort, buttonTop, 40, 25);
                    _danteOutBtnList[i].CheckedBackPic = Resources.AFC_spk2;
                    _danteOutBtnList[i].UnCheckedBackPic = Resources.AFC_UNSET1;
                    _danteOutBtnList[i].UnEnablePic = Resources.AFC_MIC3;
                }
                if (i < 8)
                {
                    _danteOutBtnList[i].MixRect.Location = new Point(checkButtonLeftIn, buttonTop);
                }
                else
                {
                    _danteOutBtnList[i].MixRect.Location = new Point(checkButtonLeftInShort, buttonTop);
                }
                buttonTop = i == 7 ? checkButtonTop : buttonTop + 31;
            }
        }

        /// <summary>
        /// Fills the level combo from the comma-separated resource list, skipping entry 0. Entry i
        /// becomes an item with the short value i × 6; for example, with six names, the items carry
        /// 6, 12, 18, 24 and 30.
        /// </summary>
        private void UpdateData()
        {
            _levelDic.Clear();
            _levelName = Resources.InAECView_ANSLevel.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            var levelItems = new List<DropDownPair<string, object>>();
            for (int i = 1; i < _levelName.Length; i++)
            {
                // The value is boxed as short, and ANSLevel_PropertyChanged unboxes it as short,
                // so the two must keep the same type.
                var item = new DropDownPair<string, object>(_levelName[i], (short)(i * 6));

                levelItems.Add(item);

                _levelDic.Add(i * 6, _levelName[i]);
            }
            _comboBoxLevel.DataSource = levelItems;
        }

        /// <summary>
        /// Enables every local output, Dante output, USB and TEL button only if some input feeds
        /// the mix. That means any of the first InChnnNum local mixer values, any of the first
        /// InDigitChnNum Dante values, the ducker value or the SPL value. GetRange throws if a
        /// channel count exceeds its array length.
        /// </summary>
        private void IsOutButtonEnabled()
        {
            if (_ansMixerViewData == null)
            {
                return;
            }
            var danteMix = false;
            if (BasicConfig.ModuleInfo.InDigitChnNum > 0)
            {
                danteMix = _ansMixerViewData.DanteMixerValues.ToList().GetRange(0, BasicConfig.ModuleInfo.InDigitChnNum).Exists(d => d.Value);
            }

            var mix = _ansMixerViewData.MixerValues.ToList().GetRange(0, BasicConfig.ModuleInfo.InChnnNum).Exists(d => d.Value) || danteMix ||
                          _ansMixerViewData.DuckerMixerValues.Value || _ansMixerViewData.SplMixerValues.Value;
     

            for (int i = 0; i < _checkedOutButtonList.Count; i++)
            {
                _checkedOutButtonList[i].Enabled = mix;
            }      

            for (int i = 0; i < _danteOutBtnList.Count; i++)
            {
                _danteOutBtnList[i].Enabled = mix;
            }
            // With no input mixed, the current vertex is flagged for sending, and then the first
            // OutChnnNum local outputs are unchecked. Dante outputs are only disabled, not
            // cleared.
            if (!mix)
            {
                if (DevManager.CurrentVertex != null)
                {
                    DevManager.CurrentVertex.IsSendToDevice = true;
                }
                for (var i = 0; i < BasicConfig.ModuleInfo.OutChnnNum; i++)
                {
                    _checkedOutButtonList[i].IsChecked.Value = false;
                }
            }
            _checkedButtonUsb.Enabled = mix;
            _checkedButtonTel.Enabled = mix;
        }

        /// <summary>
        /// Each local or Dante input mixer change re-evaluates whether outputs may be enabled.
        /// </summary>
        private void ansMixerViewData_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            IsOutButtonEnabled();
        }

        /// <summary>
        /// Looks up the AllMixerViewData type by name in this class's namespace, without throwing
        /// if it is absent, and asks ViewDataService for its instance. The as-cast yields null for
        /// any other type.
        /// </summary>
        private AllMixerViewData GetAllMixerViewData()
        {
            var type = Assembly.GetExecutingAssembly().GetType(GetType().Namespace + ".AllMixerViewData", false);
            return ViewDataService.GetViewData(type) as AllMixerViewData;
        }

        /// <summary>
        /// Rebinds the whole view to the current data. It sets visibility from module flags, points
        /// each button's IsChecked at the matching data value, wires repaint and level handlers,
        /// and syncs the enable states. It ends with a fresh layout and BindValue. It also runs
        /// with null data; in that case only the visibility, the layout and the null-checked
        /// helpers act.
        /// </summary>
        private void UpdateParam()
        {
            // The setter has already unbound the previous data and stored the new one, so this
            // unbinds from the new object. Together with BindValue at the end, it keeps exactly
            // one subscription per handler when UpdateParam runs again for the same data.
            UnBindValue();
            _checkedButtonUsb.Visible = BasicConfig.ModuleInfo.IsHaveUSB;
            _checkedButtonTel.Visible = BasicConfig.ModuleInfo.IsHaveTEL;
            _myCheckButtonAutoMixer.Visible = false;
            // Ducker and SPL buttons show only when the module has the feature and no auto mixer.
            // The auto-mixer button itself is always hidden here.
            _myCheckButtonDucker.Visible = BasicConfig.ModuleInfo.IsHaveDuck && !BasicConfig.ModuleInfo.IsHaveAutoMixer;
            _myCheckButtonSpl.Visible = BasicConfig.ModuleInfo.IsHaveSPL && !BasicConfig.ModuleInfo.IsHaveAutoMixer;
            if (_ansMixerViewData != null)
            {
                for (var i = 0; i < _myCheckButtonList.Count; i++)
                {
                    // Buttons past InChnnNum keep whatever value they were bound to before; they
                    // are just hidden.
                    _myCheckButtonList[i].Visible = i < BasicConfig.ModuleInfo.InChnnNum;
                    if (i < BasicConfig.ModuleInfo.InChnnNum)
                    {
                        _myCheckButtonList[i].IsChecked = _ansMixerViewData.MixerValues[i];
                    }
                    // IsUnNormal overrides the count rule and shows buttons 0–3 and 8–15
                    // regardless of InChnnNum.
                    if (BasicConfig.ModuleInfo.IsUnNormal)
                    {
                        _myCheckButtonList[i].Visible = i < 4 || i >= 8;
                    }
                }
                for (int i = 0; i < _danteInBtnList.Count; i++)
                {
                    _danteInBtnList[i].Visible = i < BasicConfig.ModuleInfo.InDigitChnNum;
                    if (i < BasicConfig.ModuleInfo.InDigitChnNum)
                    {
                        _danteInBtnList[i].IsChecked = _ansMixerViewData.DanteMixerValues[i];
                    }
                }
                for (int i = 0; i < _danteOutBtnList.Count; i++)
                {
                    _danteOutBtnList[i].Visible = i < BasicConfig.ModuleInfo.OutDigitChnNum;
                    if (i < BasicConfig.ModuleInfo.OutDigitChnNum)
                    {
                        _danteOutBtnList[i].IsChecked = _ansMixerViewData.DanteOutMixerValues[i];
                    }
                }

                // The handler is detached while the combo value is assigned and reattached after,
                // then called once by hand so that the combo shows the current level.
                _ansMixerViewData.AnsLevel.PropertyChanged -= ANSLevel_PropertyChanged;
                // Auto-mixer and ducker buttons are bound to the same DuckerMixerValues object, so
                // toggling either changes both.
                _myCheckButtonAutoMixer.IsChecked = _ansMixerViewData.DuckerMixerValues;
                _myCheckButtonDucker.IsChecked = _ansMixerViewData.DuckerMixerValues;
                _myCheckButtonSpl.IsChecked = _ansMixerViewData.SplMixerValues;
                _comboBoxLevel.Value = _ansMixerViewData.AnsLevel;
                _ansMixerViewData.AnsLevel.PropertyChanged += ANSLevel_PropertyChanged;
                ANSLevel_PropertyChanged(null, null);
             
                for (var i = 0; i < _checkedOutButtonList.Count; i++)
                {
                    _checkedOutButtonList[i].Visible = i < BasicConfig.ModuleInfo.OutChnnNum;
                    // Unlike the inputs, every local output button is bound, to
                    // LocalOutMixerValues[0..15]. That array needs at least 16 entries.
                    _checkedOutButtonList[i].IsChecked = _ansMixerViewData.LocalOutMixerValues[i];
                    if (BasicConfig.ModuleInfo.IsUnNormal)
                    {
                        _checkedOutButtonList[i].Visible = i < 4 || i >= 8;
                    }
                }
                // USB and TEL are bound only when AllMixerViewData was found; otherwise they keep
                // their earlier value, or none.
                if (_allMixerViewData != null )
                {
                    _checkedButtonUsb.IsChecked = _ansMixerViewData.UsbMixerValue;
                    _checkedButtonTel.IsChecked = _allMixerViewData.MixerValues[17][17];
                }
                // Remove-then-add keeps exactly one repaint subscription per value. Buttons that
                // share a value, such as ducker and auto mixer, still lead to one handler call per
                // change.
                for (int i = 0; i < _allButtonList.Count; i++)
                {
                    if (_allButtonList[i].IsChecked != null)
                    {
                        _allButtonList[i].IsChecked.PropertyChanged -= AllButtonList_IsChecked_Changed;
                        _allButtonList[i].IsChecked.PropertyChanged += AllButtonList_IsChecked_Changed;
                    }
                }
            }
            // These calls recompute enable states and may clear or restore mixer values before
            // handlers are bound. They run before AutoLayOut and BindValue, so BindValue can't
            // double-trigger them here.
            IsOutButtonEnabled();
            InANCMixerView_PropertyChanged(null, null);
            InDuckerMixerView_PropertyChanged(null, null);
            InAutoMixerView_PropertyChanged(null, null);
            ansMixerView_PropertyChanged(null, null);
            AutoLayOut();
            BindValue();
        }


        /// <summary>
        /// Selects the combo item whose short value equals AnsLevel. A level with no matching item
        /// leaves the selection unchanged.
        /// </summary>
        private void ANSLevel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (_ansMixerViewData != null
                && ((List<DropDownPair<string, object>>)_comboBoxLevel.DataSource).Find(
                    d => ((short)d.Value == _ansMixerViewData.AnsLevel.Value)) != null)
            {
                _comboBoxLevel.DropDownSelectItem = ((List<DropDownPair<string, object>>)_comboBoxLevel.DataSource).Find(
                    d => ((short)d.Value == _ansMixerViewData.AnsLevel.Value));
            }
        }

        /// <summary>
        /// Repaints after a bound value changes. It finds the first button in list order whose
        /// IsChecked Equals the sender and draws it at once. The following Invalidate repaints the
        /// whole view either way, including any other button sharing that value.
        /// </summary>
        private void AllButtonList_IsChecked_Changed(object sender, PropertyChangedEventArgs e)
        {
            if (sender != null)
            {
                var mixbtnValue = sender as NotifyValue<bool>;
                var buttons = _allButtonList.FindAll(d => d.IsChecked != null);
                var button = buttons.Find(d => d.IsChecked.Equals(mixbtnValue));
                if (button == null)
                {
                    return;
                }
                // CreateGraphics gives an immediate, unbuffered surface for this one button;
                // disposing it releases the GDI+ handle.
                using (var graphics = CreateGraphics())
                {
                    UpdateBtn(button, graphics);
                }
                Invalidate();
            }
        }
        /// <summary>
        /// Draws a single button exactly as DrawMixerButton would. It also skips buttons with an
        /// empty rectangle, and disabled picture buttons with no disabled image.
        /// </summary>
        private void UpdateBtn(MixButton mixButton, Graphics drawingContext)
        {
            if (!mixButton.Visible)
            {
                return;
            }
            if (mixButton.MixRect.Width <= 0 || mixButton.MixRect.Height <= 0)
            {
                return;
            }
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
                    if (mixButton.UnEnablePic == null)
                    {
                        return;
                    }
                    drawingContext.DrawImage(mixButton.UnEnablePic, mixButton.MixRect);
                }
                FormCommons.UpdateContent(drawingContext, mixButton.MyText, mixButton.MixRect);
            }
            else
            {
                if (mixButton.Enabled)
                {
                    var color = mixButton.IsChecked.Value
                                    ? mixButton.CheckedColor
                                    : mixButton.UnCheckedColor;
                    using (Brush txtBrush = new SolidBrush(color))
                    {
                        drawingContext.FillRectangle(txtBrush, mixButton.MixRect);
                    }

                    using (var lgnBrush = new LinearGradientBrush(new Rectangle(1, 1, Width, Height/2),
                                                                  Color.FromArgb(204, 255, 255, 249),
                                                                  Color.FromArgb(51, 240, 227, 196),
                                                                  LinearGradientMode.Vertical))
                    {
                        drawingContext.FillRectangle(lgnBrush, new Rectangle(mixButton.MixRect.X, mixButton.MixRect.Y,
                                                                             mixButton.MixRect.Width,
                                                                             mixButton.MixRect.Height/2));
                    }
                }
                else
                {
                    using (Brush txtBrush = new SolidBrush(mixButton.UnEnabledColor))
                    {
                        drawingContext.FillRectangle(txtBrush, mixButton.MixRect);
                    }
                }
                using (StringFormat drawFormat = new StringFormat())
                {
                    drawFormat.Alignment = StringAlignment.Center;
                    drawFormat.LineAlignment = StringAlignment.Center;
                    FormCommons.UpdateContent(drawingContext, mixButton.MyText, mixButton.MixRect, drawFormat);
                }
            }
        }

        /// <summary>
        /// Subscribes the data-driven enable handlers. UpdateParam separately wires the level and
        /// repaint handlers. The loop over InAutoMixerValues also indexes InAncMixerValues and
        /// InDuckerMixerValues, so both need at least as many entries.
        /// </summary>
        private void BindValue()
        {
            if (_ansMixerViewData != null)
            {
                _ansMixerViewData.DuckerMixerValues.PropertyChanged += DuckerMixerValues_PropertyChanged;
                // Both ducker and auto-mixer handlers listen to DuckerMixerValues; they run in
                // this order, so ducker clearing happens before auto-mixer setting.
                _ansMixerViewData.DuckerMixerValues.PropertyChanged += AutoMixerValues_PropertyChanged;
                _ansMixerViewData.SplMixerValues.PropertyChanged += SPLMixerValues_PropertyChanged;
                _ansMixerViewData.InAncRouter.PropertyChanged += InANCMixerView_PropertyChanged;
                _ansMixerViewData.InDuckerRouter.PropertyChanged += InDuckerMixerView_PropertyChanged;
                _ansMixerViewData.ByPass.PropertyChanged += InAutoMixerView_PropertyChanged;
                for (var i = 0; i < _ansMixerViewData.InAutoMixerValues.Length; i++)
                {
                    _ansMixerViewData.InAncMixerValues[i].PropertyChanged += InANCMixerView_PropertyChanged;
                    _ansMixerViewData.InDuckerMixerValues[i].PropertyChanged += InDuckerMixerView_PropertyChanged;
                    _ansMixerViewData.InAutoMixerValues[i].PropertyChanged += InAutoMixerView_PropertyChanged;
                }
                // One channel-name subscription per local input button, which needs at least 16
                // names; the handler is empty.
                for (var i = 0; i < _myCheckButtonList.Count; i++)
                {
                    _ansMixerViewData.InputChanName[i].PropertyChanged += ansMixerView_PropertyChanged;
                }
                foreach (var item in _ansMixerViewData.MixerValues)
                {
                    item.PropertyChanged += ansMixerViewData_PropertyChanged;
                }
                // Dante mixer entries may be null and are skipped; non-null ones re-evaluate
                // outputs like local ones.
                foreach (var item in _ansMixerViewData.DanteMixerValues.Where(item => item != null))
                {
                    item.PropertyChanged += ansMixerViewData_PropertyChanged;
                }
            }
        }

        /// <summary>
        /// Mirrors BindValue and UpdateParam for the current data object. The AnsMixerViewData
        /// setter calls it before replacing the object, so no handler stays on the old one.
        /// </summary>
        private void UnBindValue()
        {
            if (_ansMixerViewData != null)
            {
                _ansMixerViewData.DuckerMixerValues.PropertyChanged -= DuckerMixerValues_PropertyChanged;
                _ansMixerViewData.DuckerMixerValues.PropertyChanged -= AutoMixerValues_PropertyChanged;
                _ansMixerViewData.SplMixerValues.PropertyChanged -= SPLMixerValues_PropertyChanged;
                _ansMixerViewData.InAncRouter.PropertyChanged -= InANCMixerView_PropertyChanged;
                _ansMixerViewData.InDuckerRouter.PropertyChanged -= InDuckerMixerView_PropertyChanged;
                _ansMixerViewData.ByPass.PropertyChanged -= InAutoMixerView_PropertyChanged;
                for (var i = 0; i < _ansMixerViewData.InAutoMixerValues.Length; i++)
                {
                    _ansMixerViewData.InAncMixerValues[i].PropertyChanged -= InANCMixerView_PropertyChanged;
                    _ansMixerViewData.InDuckerMixerValues[i].PropertyChanged -= InDuckerMixerView_PropertyChanged;
                    _ansMixerViewData.InAutoMixerValues[i].PropertyChanged -= InAutoMixerView_PropertyChanged;
                }
                for (var i = 0; i < _myCheckButtonList.Count; i++)
                {
                    _ansMixerViewData.InputChanName[i].PropertyChanged -= ansMixerView_PropertyChanged;
                }
                foreach (var item in _ansMixerViewData.MixerValues)
                {
                    item.PropertyChanged -= ansMixerViewData_PropertyChanged;
                }
                foreach (var item in _ansMixerViewData.DanteMixerValues.Where(item => item != null))
                {
                    item.PropertyChanged -= ansMixerViewData_PropertyChanged;
                }
                // UpdateParam subscribes these.
                _ansMixerViewData.AnsLevel.PropertyChanged -= ANSLevel_PropertyChanged;
                // The buttons still point at the old data's values at this point, so their repaint
                // handler is detached from those values.
                foreach (var button in _allButtonList)
                {
                    if (button.IsChecked != null)
                        button.IsChecked.PropertyChanged -= AllButtonList_IsChecked_Changed;
                }
            }
        }

        private void ansMixerView_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Reloads every visible text from resources, then renames the existing level items in
        /// place and rebuilds _levelDic. Entry i + 1 of the new list names item i, so the
        /// translated list needs at least one entry more than the combo has items.
        /// </summary>
        public override void ChangeLanguage()
        {
            base.ChangeLanguage();
            _labelInput.Text = Resources.Local_IN_Text;
            _labelOutput.Text = Resources.Local_OUT_Text;
            _myCheckButtonAutoMixer.MyText = Resources.AECView_AutoMixer;
            _checkedButtonTel.MyText = Resources.TEL_Title;
            _checkedButtonUsb.MyText = Resources.RECTitle;
            _myCheckButtonSpl.MyText = Resources.AECView_SPL;
            _myCheckButtonDucker.MyText = Resources.AECView_Ducker;
            _lblAnsLevel.Text = Resources.ANS_Level_Text;
            Title = Resources.InANSMixerView_Text;
            _labelDanteInput.Text = Resources.Dante_IN_Text;
            _labelDanteOutput.Text = Resources.Dante_OUT_Text;
            ansMixerView_PropertyChanged(null, null);
            _levelName = Resources.InAECView_ANSLevel.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < ((List<DropDownPair<string, object>>)_comboBoxLevel.DataSource).Count; i++)
            {
                ((List<DropDownPair<string, object>>)_comboBoxLevel.DataSource)[i].Name = _levelName[i+1];
            }
            _levelDic.Clear();
            for (int i = 1; i < _levelName.Length; i++)
            {
                _levelDic.Add(i * 6, _levelName[i]);
            }
            // Refreshes the combo text from the renamed selected item, and then re-selects by the
            // current level value.
            if (_comboBoxLevel.DropDownSelectItem != null)
            {
                _comboBoxLevel.MyText = _comboBoxLevel.DropDownSelectItem.Name;
            }
            ANSLevel_PropertyChanged(null, null);
        }

        /// <summary>
        /// Detaches data handlers before disposing, so later data changes don't reach a disposed
        /// view.
        /// </summary>
        public override void ViewDispose()
        {
            base.ViewDispose();
            UnBindValue();
            Dispose();
        }

        /// <summary>
        /// Creates the child controls. Only the level panel is visible; the four invisible panels
        /// set the column spacing that AutoLayOut reads, and the positions given here for labels
        /// and panels are overwritten by UiInit and AutoLayOut. The label texts and title are
        /// replaced from resources by the constructor and ChangeLanguage.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            this._uPanel1 = new Ixdenex.gui.UserControls.UPanel();
            this._labelOutput = new System.Windows.Forms.Label();
            this._uPanel2 = new Ixdenex.gui.UserControls.UPanel();
            this._comboBoxLevel = new Ixdenex.gui.UserControls.ComboFormBox();
            this._lblAnsLevel = new System.Windows.Forms.Label();
            this._pnlRemoteIn = new System.Windows.Forms.Panel();
            this._labelDanteInput = new System.Windows.Forms.Label();
            this._pnlRemoteOut = new System.Windows.Forms.Panel();
            this._labelDanteOutput = new System.Windows.Forms.Label();
            this._pnlLocalOut = new System.Windows.Forms.Panel();
            this._panelLevel = new System.Windows.Forms.Panel();
            this._labelInput = new System.Windows.Forms.Label();
            this._pnlLocalIn = new System.Windows.Forms.Panel();
            this._panelLevel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _toolTip
            // 
            this._toolTip.Active = false;
            this._toolTip.AutoPopDelay = 5000;
            this._toolTip.InitialDelay = 500;
            this._toolTip.ReshowDelay = 500;
            this._toolTip.ShowAlways = true;
            // 
            // _uPanel1
            // 
            this._uPanel1.Font = Ixdenex.bas.Manager.DevManager.GlobalFont;
            this._uPanel1.IsDisplay3DBorder = false;
            this._uPanel1.IsOpenSign = false;
            this._uPanel1.Location = new System.Drawing.Point(128, 22);
            this._uPanel1.Name = "_uPanel1";
            this._uPanel1.PenBottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(66)))), ((int)(((byte)(99)))));
            this._uPanel1.PenLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(66)))), ((int)(((byte)(99)))));
            this._uPanel1.PenRightColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(66)))), ((int)(((byte)(99)))));
            this._uPanel1.PenTopColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(66)))), ((int)(((byte)(99)))));
            this._uPanel1.PenWidth = 2F;
            this._uPanel1.Selected = false;
            this._uPanel1.ShowText = "";
            this._uPanel1.Size = new System.Drawing.Size(1, 321);
            this._uPanel1.TabIndex = 120;
            this._uPanel1.TBackColor = System.Drawing.Color.Transparent;
            this._uPanel1.UnEnabledColor = System.Drawing.Color.DimGray;
            this._uPanel1.Visible = false;
            // 
            // _labelOutput
            // 
            this._labelOutput.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(23)))), ((int)(((byte)(38)))));
            this._labelOutput.Font = Ixdenex.bas.Manager.DevManager.GlobalFont;
            this._labelOutput.Location = new System.Drawing.Point(584, 287);
            this._labelOutput.Name = "_labelOutput";
            this._labelOutput.Size = new System.Drawing.Size(76, 17);
            this._labelOutput.TabIndex = 119;
            this._labelOutput.Text = "输出";
            this._labelOutput.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _uPanel2
            // 
            this._uPanel2.Font = Ixdenex.bas.Manager.DevManager.GlobalFont;
            this._uPanel2.IsDisplay3DBorder = false;
            this._uPanel2.IsOpenSign = false;
            this._uPanel2.Location = new System.Drawing.Point(260, 30);
            this._uPanel2.Name = "_uPanel2";
            this._uPanel2.PenBottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(66)))), ((int)(((byte)(99)))));
            this._uPanel2.PenLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(66)))), ((int)(((byte)(99)))));
            this._uPanel2.PenRightColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(66)))), ((int)(((byte)(99)))));
            this._uPanel2.PenTopColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(66)))), ((int)(((byte)(99)))));
            this._uPanel2.PenWidth = 2F;
            this._uPanel2.Selected = false;
            this._uPanel2.ShowText = "";
            this._uPanel2.Size = new System.Drawing.Size(1, 321);
            this._uPanel2.TabIndex = 127;
            this._uPanel2.TBackColor = System.Drawing.Color.Transparent;
            this._uPanel2.UnEnabledColor = System.Drawing.Color.DimGray;
            this._uPanel2.Visible = false;
            // 
            // _comboBoxLevel
            // 
            this._comboBoxLevel.CheckedBackPic = global::Ixdenex.app.Properties.Resources.ComboBox_Unchecked_Sence;
            this._comboBoxLevel.ControlId = ((ushort)(0));
            this._comboBoxLevel.DataSource = null;
            this._comboBoxLevel.DropDownSelectItem = null;
            this._comboBoxLevel.Font = Ixdenex.bas.Manager.DevManager.GlobalFont;
            this._comboBoxLevel.ForeColor = System.Drawing.Color.White;
            this._comboBoxLevel.IsExternalPaint = false;
            this._comboBoxLevel.IsSetp = false;
            this._comboBoxLevel.LinkControlId = ((ushort)(0));
            this._comboBoxLevel.ListBackColor = System.Drawing.Color.Silver;
            this._comboBoxLevel.ListItemHeight = 13;
            this._comboBoxLevel.Location = new System.Drawing.Point(13, 26);
            this._comboBoxLevel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this._comboBoxLevel.MyText = "";
            this._comboBoxLevel.Name = "_comboBoxLevel";
            this._comboBoxLevel.Size = new System.Drawing.Size(116, 20);
            this._comboBoxLevel.TabIndex = 126;
            this._comboBoxLevel.UnCheckedBackPic = global::Ixdenex.app.Properties.Resources.ComboBox_Unchecked_Sence;
            this._comboBoxLevel.UnEnablePic = global::Ixdenex.app.Properties.Resources.ComboBox_Unable_Sence;
            // 
            // _lblAnsLevel
            // 
            this._lblAnsLevel.BackColor = System.Drawing.Color.Transparent;
            this._lblAnsLevel.Font = Ixdenex.bas.Manager.DevManager.GlobalFont;
            this._lblAnsLevel.Location = new System.Drawing.Point(24, 0);
            this._lblAnsLevel.Name = "_lblAnsLevel";
            this._lblAnsLevel.Size = new System.Drawing.Size(74, 17);
            this._lblAnsLevel.TabIndex = 125;
            this._lblAnsLevel.Text = "等级";
            this._lblAnsLevel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _pnlRemoteIn
            // 
            this._pnlRemoteIn.Location = new System.Drawing.Point(294, 21);
            this._pnlRemoteIn.Name = "_pnlRemoteIn";
            this._pnlRemoteIn.Size = new System.Drawing.Size(112, 341);
            this._pnlRemoteIn.TabIndex = 128;
            this._pnlRemoteIn.Visible = false;
            // 
            // _labelDanteInput
            // 
            this._labelDanteInput.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(23)))), ((int)(((byte)(38)))));
            this._labelDanteInput.Font = Ixdenex.bas.Manager.DevManager.GlobalFont;
            this._labelDanteInput.Location = new System.Drawing.Point(711, 215);
            this._labelDanteInput.Name = "_labelDanteInput";
            this._labelDanteInput.Size = new System.Drawing.Size(87, 17);
            this._labelDanteInput.TabIndex = 101;
            this._labelDanteInput.Text = "输入";
            this._labelDanteInput.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _pnlRemoteOut
            // 
            this._pnlRemoteOut.Location = new System.Drawing.Point(412, 22);
            this._pnlRemoteOut.Name = "_pnlRemoteOut";
            this._pnlRemoteOut.Size = new System.Drawing.Size(112, 341);
            this._pnlRemoteOut.TabIndex = 129;
            this._pnlRemoteOut.Visible = false;
            // 
            // _labelDanteOutput
            // 
            this._labelDanteOutput.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(23)))), ((int)(((byte)(38)))));
            this._labelDanteOutput.Font = Ixdenex.bas.Manager.DevManager.GlobalFont;
            this._labelDanteOutput.Location = new System.Drawing.Point(684, 278);
            this._labelDanteOutput.Name = "_labelDanteOutput";
            this._labelDanteOutput.Size = new System.Drawing.Size(87, 17);
            this._labelDanteOutput.TabIndex = 121;
            this._labelDanteOutput.Text = "输出";
            this._labelDanteOutput.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _pnlLocalOut
            // 
            this._pnlLocalOut.Location = new System.Drawing.Point(142, 21);
            this._pnlLocalOut.Name = "_pnlLocalOut";
            this._pnlLocalOut.Size = new System.Drawing.Size(112, 341);
            this._pnlLocalOut.TabIndex = 128;
            this._pnlLocalOut.Visible = false;
            // 
            // _panelLevel
            // 
            this._panelLevel.Controls.Add(this._lblAnsLevel);
            this._panelLevel.Controls.Add(this._comboBoxLevel);
            this._panelLevel.Location = new System.Drawing.Point(542, 21);
            this._panelLevel.Name = "_panelLevel";
            this._panelLevel.Size = new System.Drawing.Size(142, 100);
            this._panelLevel.TabIndex = 130;
            // 
            // _labelInput
            // 
            this._labelInput.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(23)))), ((int)(((byte)(38)))));
            this._labelInput.Font = Ixdenex.bas.Manager.DevManager.GlobalFont;
            this._labelInput.Location = new System.Drawing.Point(595, 215);
            this._labelInput.Name = "_labelInput";
            this._labelInput.Size = new System.Drawing.Size(76, 17);
            this._labelInput.TabIndex = 102;
            this._labelInput.Text = "输入";
            this._labelInput.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _pnlLocalIn
            // 
            this._pnlLocalIn.Location = new System.Drawing.Point(10, 21);
            this._pnlLocalIn.Name = "_pnlLocalIn";
            this._pnlLocalIn.Size = new System.Drawing.Size(112, 341);
            this._pnlLocalIn.TabIndex = 128;
            this._pnlLocalIn.Visible = false;
            // 
            // AnsMixerView
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(23)))), ((int)(((byte)(38)))));
            this.Controls.Add(this._labelDanteOutput);
            this.Controls.Add(this._labelDanteInput);
            this.Controls.Add(this._labelOutput);
            this.Controls.Add(this._labelInput);
            this.Controls.Add(this._panelLevel);
            this.Controls.Add(this._pnlRemoteOut);
            this.Controls.Add(this._pnlLocalOut);
            this.Controls.Add(this._pnlLocalIn);
            this.Controls.Add(this._pnlRemoteIn);
            this.Controls.Add(this._uPanel2);
            this.Controls.Add(this._uPanel1);
            this.Font = Ixdenex.bas.Manager.DevManager.GlobalFont;
            this.IsShowTitle = true;
            this.Margin = new System.Windows.Forms.Padding(3);
            this.Name = "AnsMixerView";
            this.Size = new System.Drawing.Size(876, 365);
            this.Title = "ANS混音";
            this._panelLevel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// When the ducker is on, this clears the local mix value of every input routed to the
        /// ducker. It also clears the router's channel j, unless j is NoRoute or higher. Input and
        /// output enable states are then recomputed. UpdateParam and
        /// InDuckerMixerView_PropertyChanged call it with null arguments as a plain refresh.
        /// </summary>
        private void DuckerMixerValues_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (_ansMixerViewData != null && _ansMixerViewData.DuckerMixerValues.Value)
            {
                for (var i = 0; i < BasicConfig.ModuleInfo.InChnnNum; i++)
                {
                    if (_ansMixerViewData.InDuckerMixerValues[i].Value)
                    {
                        _ansMixerViewData.MixerValues[i].Value = false;
                    }
                }
                var j = _ansMixerViewData.InDuckerRouter.Value;
                if (j < MixerViewData.NoRoute)
                {
                    _ansMixerViewData.MixerValues[j].Value = false;
                }
            }
            IsInButtonEnabled();
            IsOutButtonEnabled();
        }

        /// <summary>
        /// Same as the ducker handler, but for SPL: when SPL is on, inputs in InAncMixerValues and
        /// the InAncRouter channel are removed from the local mix.
        /// </summary>
        private void SPLMixerValues_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (_ansMixerViewData != null && _ansMixerViewData.SplMixerValues.Value)
            {
                for (var i = 0; i < BasicConfig.ModuleInfo.InChnnNum; i++)
                {
                    if (_ansMixerViewData.InAncMixerValues[i].Value)
                    {
                        _ansMixerViewData.MixerValues[i].Value = false;
                    }
                }

                var j = _ansMixerViewData.InAncRouter.Value;
                if (j < MixerViewData.NoRoute)
                {
                    _ansMixerViewData.MixerValues[j].Value = false;
                }
            }
            IsInButtonEnabled();
            IsOutButtonEnabled();
        }

        /// <summary>
        /// With an auto-mixer module and the ducker value on, every input assigned to the auto
        /// mixer is put into the local mix (set true). The enable states are then recomputed.
        /// </summary>
        private void AutoMixerValues_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (_ansMixerViewData != null && BasicConfig.ModuleInfo.IsHaveAutoMixer && _ansMixerViewData.DuckerMixerValues.Value)
            {
                for (var i = 0; i < BasicConfig.ModuleInfo.InChnnNum; i++)
                {
                    if (_ansMixerViewData.InAutoMixerValues[i].Value)
                    {
                        _ansMixerViewData.MixerValues[i].Value = true;
                    }
                }
            }
            IsInButtonEnabled();
            IsOutButtonEnabled();
        }
        /// <summary>
        /// Disables input buttons that a ducker, SPL or auto-mixer assignment currently claims, and
        /// re-enables the rest. On the step from enabled to disabled, the channel's current mix
        /// value is saved and cleared. On the step back, the saved value is written back. For
        /// example, channel 2 enabled and feeding the active ducker: MixerValues[2] is copied to
        /// _saveStatus[2], set false and the button disabled; later, with no claim left, it is
        /// enabled and gets _saveStatus[2] back.
        /// </summary>
        private void IsInButtonEnabled()
        {
            if (_ansMixerViewData != null && (_ansMixerViewData.DuckerMixerValues.Value || _ansMixerViewData.SplMixerValues.Value))
            {
                for (var i = 0; i < BasicConfig.ModuleInfo.InChnnNum; i++)
                {
                    var wasEnabled = _myCheckButtonList[i].Enabled;
                    var duckerChecked = _ansMixerViewData.DuckerMixerValues.Value && _ansMixerViewData.InDuckerMixerValues[i].Value;
                    var ancChecked = _ansMixerViewData.SplMixerValues.Value && _ansMixerViewData.InAncMixerValues[i].Value;
                    var autoMixerChecked = BasicConfig.ModuleInfo.IsHaveAutoMixer && _ansMixerViewData.DuckerMixerValues.Value && _ansMixerViewData.InAutoMixerValues[i].Value;
                    // A channel is claimed only if its feature is active: its ducker flag counts
                    // only while the ducker value is on, SPL only while SPL is on, and auto mixer
                    // only on auto-mixer modules with the ducker value on.
                    if ((duckerChecked || ancChecked) || autoMixerChecked)
                    {
                        if (wasEnabled)
                        {
                            _saveStatus[i] = _ansMixerViewData.MixerValues[i].Value;
                            _ansMixerViewData.MixerValues[i].Value = false;
                        }
                        _myCheckButtonList[i].Enabled = false;
                    }
                    else
                    {
                        if (!wasEnabled)
                        {
                            _ansMixerViewData.MixerValues[i].Value = _saveStatus[i];
                        }
                        _myCheckButtonList[i].Enabled = true;
                    }
                }
            }
            else
            {
                // With neither ducker nor SPL on, every local input is released, and any button
                // that was disabled gets its saved value restored.
                for (var i = 0; i < BasicConfig.ModuleInfo.InChnnNum; i++)
                {
                    
                    var wasEnabled = _myCheckButtonList[i].Enabled;

                    if (!wasEnabled)
                    {
                        _ansMixerViewData.MixerValues[i].Value = _saveStatus[i];
                    }
                    _myCheckButtonList[i].Enabled = true;
                }
            }
            // Dante inputs follow the same rules, but with their own saved values and
            // DanteInAutoMixerValues. Their ducker and SPL flags are read from the analog arrays
            // at the Dante index i.
            if (_ansMixerViewData != null && (_ansMixerViewData.DuckerMixerValues.Value || _ansMixerViewData.SplMixerValues.Value))
            {
                for (var i = 0; i < BasicConfig.ModuleInfo.InDigitChnNum; i++)
                {
                    var wasEnabled = _danteInBtnList[i].Enabled;
                    var duckerChecked = _ansMixerViewData.DuckerMixerValues.Value && _ansMixerViewData.InDuckerMixerValues[i].Value;
                    var ancChecked = _ansMixerViewData.SplMixerValues.Value && _ansMixerViewData.InAncMixerValues[i].Value;
                    var autoMixerChecked = BasicConfig.ModuleInfo.IsHaveAutoMixer && _ansMixerViewData.DuckerMixerValues.Value && _ansMixerViewData.DanteInAutoMixerValues[i].Value;
                    if ((duckerChecked || ancChecked) || autoMixerChecked)
                    {
                        if (wasEnabled)
                        {
                            _saveDanteStatus[i] = _ansMixerViewData.DanteMixerValues[i].Value;
                            _ansMixerViewData.DanteMixerValues[i].Value = false;
                        }
                        _danteInBtnList[i].Enabled = false;
                    }
                    else
                    {
                        if (!wasEnabled)
                        {
                            _ansMixerViewData.DanteMixerValues[i].Value = _saveDanteStatus[i];
                        }
                        _danteInBtnList[i].Enabled = true;
                    }
                }
            }
            else
            {
                for (var i = 0; i < BasicConfig.ModuleInfo.InDigitChnNum; i++)
                {

                    var wasEnabled = _danteInBtnList[i].Enabled;

                    if (!wasEnabled)
                    {
                        _ansMixerViewData.DanteMixerValues[i].Value = _saveDanteStatus[i];
                    }
                    _danteInBtnList[i].Enabled = true;
                }
            }
        }

        /// <summary>
        /// Enables the SPL button when any input is in InAncMixerValues or the ANC router points
        /// below NoRoute. It then reruns the SPL handler to apply the routing to the mix.
        /// </summary>
        private void InANCMixerView_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (_ansMixerViewData != null)
            {
                IsAncEnable = (!_ansMixerViewData.InAncMixerValues.All(v => (!v.Value))) || _ansMixerViewData.InAncRouter.Value < MixerViewData.NoRoute;
                SPLMixerValues_PropertyChanged(null, null);
            }
        }

        /// <summary>
        /// Enables the ducker button when any input feeds the ducker or its router is set. It then
        /// reruns the ducker handler.
        /// </summary>
        private void InDuckerMixerView_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (_ansMixerViewData != null)
            {
                IsDuckerEnable = (!_ansMixerViewData.InDuckerMixerValues.All(v => (!v.Value))) || _ansMixerViewData.InDuckerRouter.Value < MixerViewData.NoRoute;
                DuckerMixerValues_PropertyChanged(null, null);
            }
        }

        /// <summary>
        /// Recomputes the auto-mixer state from analog and Dante auto-mixer assignments and the
        /// bypass flag. It may switch the ducker value off, and then reruns the auto-mixer handler.
        /// </summary>
        private void InAutoMixerView_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (_ansMixerViewData != null)
            {
                var danteAutoMixer = false;
                var noDanteAutoMixer = false;
                if (BasicConfig.ModuleInfo.InDigitChnNum > 0)
                {
                    // noDanteAutoMixer becomes true only when Dante inputs exist and none of the
                    // first InDigitChnNum is in the auto mixer. danteAutoMixer is true when at
                    // least one is.
                    noDanteAutoMixer = _ansMixerViewData.DanteInAutoMixerValues.ToList().GetRange(0, BasicConfig.ModuleInfo.InDigitChnNum).All(v => (!v.Value));
                    danteAutoMixer = _ansMixerViewData.DanteInAutoMixerValues.ToList().GetRange(0, BasicConfig.ModuleInfo.InDigitChnNum).Exists(d => d.Value);
                }
                
                // Dante assignments count toward enabling only while bypass is off, while analog
                // assignments count regardless of bypass.
                IsAutoMixerEnable = (!_ansMixerViewData.InAutoMixerValues.All(v => (!v.Value))) || ((danteAutoMixer) && (!_ansMixerViewData.ByPass.Value));
                // && binds tighter than ||, so bypass on is enough by itself to force the ducker
                // value off. Without bypass, it also goes off when neither analog nor Dante inputs
                // are assigned.
                if ((_ansMixerViewData.InAutoMixerValues.All(v => (!v.Value)))&&((noDanteAutoMixer)) || _ansMixerViewData.ByPass.Value)
                {
                    _ansMixerViewData.DuckerMixerValues.Value = false;
                }
                AutoMixerValues_PropertyChanged(null, null);

            }
        }
    }
}

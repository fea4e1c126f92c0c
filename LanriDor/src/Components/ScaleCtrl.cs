/*
 * Shows a small floating box over a mounting panel where the user types the real length of a line
 * they drew, so the panel can apply it. Show stores the line's end points and length, places the
 * box near the line's midpoint, pre-fills it with the current scale times the line length and
 * focuses it. OK or Enter validates the entry and raises ScaleLineLengthEntered with the value,
 * while Escape raises it with null. The panel's size is copied into CanvasWidth and CanvasHeight
 * on every SizeChanged and decides whether the box is placed on the far side of the line.
 */
#region Usings

using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using LanriDor.Design.Tools.Mounting;
using Vrf.Presentation.ViewModels.Mounting;
using Vrf;

#endregion

namespace LanriDor.Components
{
    internal partial class ScaleCtrl : UserControl
    {
        #region Properties and Fields

        /// <summary>
        /// One provider serves all errors, and it is cleared on Show, on every key press and on any
        /// value change.
        /// </summary>
        private readonly ErrorProvider _errorProvider = new ErrorProvider();

        /// <summary>
        /// _length is the drawn line's length from ScaleLineEventArgs, and a zero value blocks
        /// entry in EnterData.
        /// </summary>
        private double _enteredLength;
        private double _length;
        /// <summary>
        /// The end points are kept so LocationChanged can recompute placement, and Point.Empty
        /// marks that no line is active.
        /// </summary>
        private Point _startPoint;
        private Point _endPoint;

        public int CanvasWidth;
        public int CanvasHeight;
        private readonly string _errorIncorrectEnteredData;
        private readonly string _errorIncorrectScaleLineLength;
        private readonly MountingPanel _mountingPanel;

        private SystemViewModel.SystemPart SystemPart
        {
            get { return _mountingPanel.Drawing.SystemPart; }
        }

        #endregion

        #region Constructor

        public ScaleCtrl(MountingPanel mountingPanel)
        {
            _mountingPanel = mountingPanel;
            InitializeComponent();
            var translator = TSApplication.Instance.translator;
            lblEnterLength.Text = translator.getString(923);
            btnSetLength.Text = translator.getString(3);

            _errorIncorrectEnteredData = translator.getString(924);
            _errorIncorrectScaleLineLength = translator.getString(932);

            UpdateSize();
            SetControlsSizeAndLocation();
            _errorProvider.SetIconAlignment(this, ErrorIconAlignment.TopRight);
            _errorProvider.SetIconPadding(this, 2);
            _errorProvider.BlinkRate = 250;
            _errorProvider.BlinkStyle = ErrorBlinkStyle.BlinkIfDifferentError;

            _mountingPanel.SizeChanged += MountingPanelOnSizeChanged;
        }

        #endregion

        #region Events

        public event EventHandler<ScaleLineLengthEnteredEventArgs> ScaleLineLengthEntered;

        #endregion

        #region Public methods

        /// <summary>
        /// Selecting the whole pre-filled text lets typing replace it; for example, a scale of 0.5
        /// and a length of 200 pre-fill "100".
        /// </summary>
        public void Show(object sender, ScaleLineEventArgs e)
        {
            _errorProvider.SetError(this, string.Empty);
            _startPoint = e.StartPoint;
            _endPoint = e.EndPoint;
            Location = GetScaleControlPosition(e.StartPoint, e.EndPoint);
            _length = e.Length;
            Show();
            ActiveControl = txtEnteredLength;
            txtEnteredLength.Text = (SystemPart.Scale * _length).ToString(CultureInfo.CurrentCulture);
            if (!string.IsNullOrEmpty(txtEnteredLength.Text))
            {
                txtEnteredLength.Select(0, txtEnteredLength.Text.Length);    
            }
        }

        #endregion

        #region Private methods

        private void EnterData()
        {
            // A zero-length line cannot be given a real length, so it gets its own error.
            if (!MathUtils.Equals(_length, 0d))
            {
                float valueFromTextBox;
                // The text is parsed only to validate it, and it must be non-negative and nonzero
                // relative to _length; the value reported comes from the control's Value.
                if ((float.TryParse(txtEnteredLength.Text, out valueFromTextBox))
                    && (!MathUtils.Equals(valueFromTextBox / _length, 0d))
                    && valueFromTextBox >= 0)
                {
                    _enteredLength = (float)txtEnteredLength.Value;
                    // The box hides before the event fires, and the field is reset to zero
                    // afterwards.
                    Hide();
                    OnScaleLineLengthEntered(new ScaleLineLengthEnteredEventArgs(_enteredLength));
                    txtEnteredLength.Value = decimal.Zero;
                }
                else
                {
                    _errorProvider.SetError(this, _errorIncorrectEnteredData);
                }
            }
            else
            {
                _errorProvider.SetError(this, _errorIncorrectScaleLineLength);
            }
        }

        private void UpdateSize()
        {
            CanvasHeight = _mountingPanel.Height;
            CanvasWidth = _mountingPanel.Width;
        }

        private Point GetScaleControlPosition(Point startPoint, Point endPoint)
        {
            // The box sits 5 px right of and below the midpoint unless an end point is too close
            // to the canvas edge.
            var x = 5;
            var y = 5;
            var height = CanvasHeight - Height - y;
            if (startPoint.Y > height ||
                endPoint.Y > height)
            {
                // With Height 59 and CanvasHeight 400 the limit is 336, so an end point at Y 350
                // gives y = -69 and the box's bottom sits 10 px above the midpoint.
                y = -(2 * y + Height);
            }
            var width = CanvasWidth - Width - x;
            if (startPoint.X > width ||
                endPoint.X > width)
            {
                x = -(2*x + Width);
            }
            return new Point((startPoint.X + endPoint.X) / 2 + x, (startPoint.Y  + endPoint.Y) / 2 + y);
        }

        private void OnScaleLineLengthEntered(ScaleLineLengthEnteredEventArgs eventArgs)
        {
            // Copying to a local keeps a handler that unsubscribes mid-call from causing a null
            // call.
            var handler = ScaleLineLengthEntered;
            if (handler != null) 
                handler(this, eventArgs);
        }

        #endregion

        #region Event handling

        private void btnSetLengthOnClick(object sender, EventArgs e)
        {
            EnterData();
        }

        private void ScaleCtrl_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Cross;
        }

        private void ScaleCtrl_MouseEnter(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
        }

        private void TxtEnteredLengthOnKeyDown(object sender, KeyEventArgs e)
        {
            // Return and Enter are the same key code, so the Enter branch below also runs for it.
            if (e.KeyCode == Keys.Return)
                e.SuppressKeyPress = true;
            _errorProvider.SetError(this, string.Empty);
            if (e.KeyCode == Keys.Escape)
            {
                Hide();
                // A null length tells subscribers the entry was cancelled.
                OnScaleLineLengthEntered(new ScaleLineLengthEnteredEventArgs(null));
                txtEnteredLength.Value = decimal.Zero;
                _startPoint = _endPoint = Point.Empty;
            }
            else if (e.KeyCode == Keys.Enter)
            {
                EnterData();
                _startPoint = _endPoint = Point.Empty;
            }
            else if (e.KeyCode == Keys.Subtract || e.KeyCode == Keys.Oemplus)
            {
                // Minus and plus keys are swallowed so no sign can be typed.
                e.SuppressKeyPress = true;
            }
        }

        private void txtEnteredLength_ValueChanged(object sender, EventArgs e)
        {
            _errorProvider.SetError(this, string.Empty);
        }

        private void SetControlsSizeAndLocation()
        {
            // The width fits the label, the field and a 10 px margin, and the button is centred
            // under them.
            Width = lblEnterLength.Width + txtEnteredLength.Width + 10;
            txtEnteredLength.Location = new Point(lblEnterLength.Right + 5, 2);
            btnSetLength.Location = new Point(Width / 2 - btnSetLength.Width / 2, btnSetLength.Location.Y);
        }

        private void ScaleCtrl_LocationChanged(object sender, EventArgs e)
        {
            var point = GetScaleControlPosition(_startPoint, _endPoint);   
            // The box snaps back only if it has moved on both axes while a line is active; the
            // reassignment fires this handler again, which then finds a match and stops.
            if (Location.X != point.X && Location.Y != point.Y 
                && _startPoint != Point.Empty && _endPoint != Point.Empty)
            {
                Location = point;
            }
        }

        private void MountingPanelOnSizeChanged(object sender, EventArgs eventArgs)
        {
            UpdateSize();
        }
        #endregion
    }
}

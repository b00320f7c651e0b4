// Stand-in for the maker's control library (CalreVo.Controls), which cannot be had here:
// a label beside an input box, the common part of VSTextBox and VSComboBox.
using System.Drawing;
using System.Windows.Forms;

namespace CalreVo.Controls
{
    public class VSControleLibelle<T> : UserControl where T : Control, new()
    {
        private readonly Label _lblLibelle = new Label();
        private int _intBoxWidth = 100;

        protected readonly T _ctlBox = new T();

        public VSControleLibelle()
        {
            _lblLibelle.TextAlign = ContentAlignment.MiddleLeft;
            Controls.Add(_lblLibelle);
            Controls.Add(_ctlBox);
        }

        public string LabelText
        {
            get { return _lblLibelle.Text; }
            set { _lblLibelle.Text = value; }
        }

        public Font LabelFont
        {
            get { return _lblLibelle.Font; }
            set { _lblLibelle.Font = value; }
        }

        public int BoxWidth
        {
            get { return _intBoxWidth; }
            set { _intBoxWidth = value; PerformLayout(); }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            _ctlBox.SetBounds(Width - _intBoxWidth, 0, _intBoxWidth, Height);
            _lblLibelle.SetBounds(0, 0, Width - _intBoxWidth, Height);
        }
    }
}

// Stand-in for the maker's control library (CalreVo.Controls): a labelled text box.
using System.Windows.Forms;

namespace CalreVo.Controls
{
    public class VSTextBox : VSControleLibelle<TextBox>
    {
        public override string Text
        {
            get { return _ctlBox.Text; }
            set { _ctlBox.Text = value; }
        }

        public char PasswordChar
        {
            get { return _ctlBox.PasswordChar; }
            set { _ctlBox.PasswordChar = value; }
        }

        public bool Autoscaling { get; set; }

        public bool ShowTooltipOnText { get; set; }

        public string ToolTipLButton { get; set; }

        public string ToolTipRButton { get; set; }

        public string ToolTipRButton2 { get; set; }
    }
}

// Stand-in for the maker's control library (CalreVo.Controls): a check box with its label.
using System.Drawing;
using System.Windows.Forms;

namespace CalreVo.Controls
{
    public class VSCheckBox : CheckBox
    {
        public string LabelText
        {
            get { return Text; }
            set { Text = value; }
        }

        public FlatStyle Check_FlatStyle
        {
            get { return FlatStyle; }
            set { FlatStyle = value; }
        }

        public ContentAlignment Check_Position
        {
            get { return CheckAlign; }
            set { CheckAlign = value; }
        }

        public bool LabelAutoSize
        {
            get { return AutoSize; }
            set { AutoSize = value; }
        }
    }
}

// Stand-in for the AppConnect host program: the base of a source's configuration screen.
using System.Windows.Forms;

namespace AppConnect.Sources
{
    public class Form_Configuration_Source : Form
    {
        public string Configuration { get; set; }

        public virtual void Configurer()
        {
        }

        public virtual void Charger(string p_strConfiguration)
        {
        }
    }
}

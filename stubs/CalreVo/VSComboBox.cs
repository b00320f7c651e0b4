// Stand-in for the maker's control library (CalreVo.Controls): a labelled drop-down list of keyed items.
using System.Drawing;
using System.Windows.Forms;

namespace CalreVo.Controls
{
    public enum eItemImageMethodSelection
    {
        WithImageIndex
    }

    public class VSComboBox : VSControleLibelle<ComboBox>
    {
        private class claElement
        {
            public string Texte;
            public object Cle;

            public override string ToString()
            {
                return Texte;
            }
        }

        public void ClearKeys()
        {
            _ctlBox.Items.Clear();
        }

        public void AddKey(string p_strTexte, object p_objCle)
        {
            _ctlBox.Items.Add(new claElement { Texte = p_strTexte, Cle = p_objCle });
        }

        /// <summary>
        /// Clé de l'élément choisi ; se positionne sur l'élément dont la clé s'écrit de même.
        /// </summary>
        public object SelectedKey
        {
            get { return (_ctlBox.SelectedItem as claElement)?.Cle; }
            set
            {
                _ctlBox.SelectedIndex = -1;
                foreach (claElement l_objElement in _ctlBox.Items)
                {
                    if (l_objElement.Cle.ToString() == value?.ToString())
                    {
                        _ctlBox.SelectedItem = l_objElement;
                    }
                }
            }
        }

        public int DropDownHeight
        {
            get { return _ctlBox.DropDownHeight; }
            set { _ctlBox.DropDownHeight = value; }
        }

        public ComboBoxStyle DropDownStyle
        {
            get { return _ctlBox.DropDownStyle; }
            set { _ctlBox.DropDownStyle = value; }
        }

        public int DropDownWidth
        {
            get { return _ctlBox.DropDownWidth; }
            set { _ctlBox.DropDownWidth = value; }
        }

        public ImageList ImageList { get; set; }

        public Color Item0ForeColor { get; set; }

        public eItemImageMethodSelection ItemImageMethodSelection { get; set; }
    }
}

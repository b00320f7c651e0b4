// Stand-in for the maker's kernel library (CalreVo.Kernel), which cannot be had here:
// symmetric encryption of a text with TripleDES, the result as Base64.
using System;
using System.Security.Cryptography;
using System.Text;

namespace CalreVo.Kernel
{
    public class ClaCryptographie
    {
        private readonly string _strCle;
        private readonly string _strVecteur;

        public string ChaineEncryptee { get; private set; }

        public string ChaineDecryptee { get; private set; }

        public ClaCryptographie(string p_strCle, string p_strVecteur)
        {
            _strCle = p_strCle;
            _strVecteur = p_strVecteur;
        }

        public bool EncrypteChaine(string p_strChaine)
        {
            try
            {
                byte[] l_tabOctets = Encoding.UTF8.GetBytes(p_strChaine);
                using (TripleDES l_objDes = f_CreerAlgorithme())
                using (ICryptoTransform l_objTransform = l_objDes.CreateEncryptor())
                {
                    ChaineEncryptee = Convert.ToBase64String(l_objTransform.TransformFinalBlock(l_tabOctets, 0, l_tabOctets.Length));
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool DecrypteChaine(string p_strChaine)
        {
            try
            {
                if (string.IsNullOrEmpty(p_strChaine)) return false;
                byte[] l_tabOctets = Convert.FromBase64String(p_strChaine);
                using (TripleDES l_objDes = f_CreerAlgorithme())
                using (ICryptoTransform l_objTransform = l_objDes.CreateDecryptor())
                {
                    ChaineDecryptee = Encoding.UTF8.GetString(l_objTransform.TransformFinalBlock(l_tabOctets, 0, l_tabOctets.Length));
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private TripleDES f_CreerAlgorithme()
        {
            TripleDES l_objDes = TripleDES.Create();
            l_objDes.Key = Encoding.UTF8.GetBytes(_strCle);
            l_objDes.IV = Encoding.UTF8.GetBytes(_strVecteur);
            return l_objDes;
        }
    }
}

/*
 * Checks that Configuration_SAP keeps the password only in Encrypted_Password. setPassword stores
 * something other than the plain text, Password reads the plain text back, and a missing or
 * unreadable Encrypted_Password reads back as empty.
 */
using Xunit;

namespace QuanoTra.Tests
{
    public class ConfigurationSAPTests
    {
        [Fact]
        public void MotDePasse_StockeCrypte()
        {
            var l_objConfig = new Configuration_SAP();
            l_objConfig.setPassword("secret");

            Assert.NotEqual(string.Empty, l_objConfig.Encrypted_Password);
            Assert.NotEqual("secret", l_objConfig.Encrypted_Password);
            Assert.Equal("secret", l_objConfig.Password);
            // The XML from the shared serialiser helper must not contain the plain text anywhere,
            // so only the encrypted form leaves the object.
            Assert.DoesNotContain("secret", SourceSAPTests.f_Serialiser(l_objConfig));
        }

        [Fact]
        public void MotDePasse_VideOuCorrompu_DonneVide()
        {
            Assert.Equal(string.Empty, new Configuration_SAP().Password);
            Assert.Equal(string.Empty, new Configuration_SAP { Encrypted_Password = "pas du base64 !" }.Password);
            Assert.Equal(string.Empty, new Configuration_SAP { Encrypted_Password = "AAAAAAAAAAA=" }.Password);
        }
    }
}

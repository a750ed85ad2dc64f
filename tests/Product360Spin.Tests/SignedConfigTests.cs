/*
 * Round-trips a Turntables config section through SignedConfigHelper and checks the result.
 * SignAndReload signs the section, places the result in an indented configuration file and parses
 * it again, so each Decrypt call sees the whitespace a saved file would carry. The tests check
 * three things: the original markup comes back exactly, an edit made after signing raises a
 * SecurityException, and the provider built with its default constructor refuses a section.
 */
using ConfigFileEditor;
using System.Security;
using System.Security.Cryptography;
using System.Xml;
using Xunit;

namespace Product360Spin.Tests
{
    public class SignedConfigTests
    {
        /// <summary>
        /// Kept on one line with no whitespace, because the round-trip test compares Decrypt's
        /// OuterXml with this exact string.
        /// </summary>
        const string Section = "<Turntables><Turntable Number=\"1041\"><MaxRPM>15</MaxRPM><GearRatio>1.5</GearRatio></Turntable></Turntables>";

        static XmlElement Load(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            return doc.DocumentElement;
        }

        /// <summary>
        /// Signs the section into an indented config file and reads it back as Turntable does.
        /// </summary>
        static XmlNode SignAndReload(SignedConfigHelper helper, out XmlDocument config)
        {
            XmlNode signed = helper.Encrypt(Load(Section));

            XmlDocument file = new XmlDocument();
            file.LoadXml("<configuration><Turntables>" + signed.OuterXml + "</Turntables></configuration>");
            System.IO.StringWriter text = new System.IO.StringWriter();
            // Indented formatting adds whitespace between the elements, and Decrypt must cope with
            // it for the equality check in the round-trip test to pass.
            using (XmlTextWriter writer = new XmlTextWriter(text) { Formatting = Formatting.Indented })
            {
                file.Save(writer);
            }

            config = new XmlDocument();
            config.LoadXml(text.ToString());
            return config.SelectSingleNode("//configuration/Turntables");
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void EncryptThenDecrypt_GivesBackTheSection(bool obfuscate)
        {
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(1024))
            {
                SignedConfigHelper helper = new SignedConfigHelper(rsa, "", "") { Obfuscate = obfuscate };

                XmlNode section = SignAndReload(helper, out XmlDocument config);

                // With the flag on, the element name MaxRPM must not appear anywhere in the
                // reloaded file; with it off, it must.
                Assert.Equal(obfuscate, !config.OuterXml.Contains("MaxRPM"));
                Assert.Equal(Section, helper.Decrypt(section).OuterXml);
            }
        }

        [Fact]
        public void Decrypt_SectionAlteredAfterSigning_IsRefused()
        {
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(1024))
            {
                SignedConfigHelper helper = new SignedConfigHelper(rsa, "", "");
                XmlNode section = SignAndReload(helper, out XmlDocument config);

                // With the default settings the section stays readable inside
                // EncryptedData/SignedInfo, so MaxRPM can be changed in place from 15 to 30.
                XmlNode maxRpm = section.SelectSingleNode("EncryptedData/SignedInfo/Turntables/Turntable/MaxRPM");
                maxRpm.InnerText = "30";

                SecurityException ex = Assert.Throws<SecurityException>(() => helper.Decrypt(section));
                Assert.Contains("altered", ex.Message);
            }
        }

        [Fact]
        public void Provider_WithoutARealPublicKey_RefusesSections()
        {
            SignatureProtectedConfigurationProvider.SignatureProtectedConfigurationProvider provider =
                new SignatureProtectedConfigurationProvider.SignatureProtectedConfigurationProvider();

            SecurityException ex = Assert.Throws<SecurityException>(() => provider.Decrypt(Load(Section)));
            Assert.Equal("Public key is invalid.", ex.Message);
        }
    }
}

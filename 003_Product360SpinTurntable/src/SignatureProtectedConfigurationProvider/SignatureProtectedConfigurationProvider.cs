using System;
using System.Text;
using System.Xml;
using System.Collections.Specialized;
using System.Security;
using System.Security.Cryptography;
using System.Configuration;
using Product_360_Spin_Turntable;

namespace SignatureProtectedConfigurationProvider
{
	// This class implements the ProtectedConfigurationProvider
	internal sealed class SignatureProtectedConfigurationProvider : System.Configuration.ProtectedConfigurationProvider
	{
		private string _name = null;
		private string _desc = "This Configuration Provider protects configuration sections from unauthorized modification";
		private byte[] key = null;
	
		// This method is called when the provider is initialized.
		public override void Initialize(string Name, NameValueCollection Config)
		{
			_name = Name;
			// Keeps the default description unless the configuration supplies one.
			if((Config["description"] != null))
			{
				_desc = Config["description"].ToString();
			}
		}

		public override string Description
		{
			get
			{
				return(_desc);
			}
		}

		public override string Name
		{
			get
			{
				return(_name);
			}
		}

		// This method is called when a protected XML element is read and needs to be decrypted.
		public override XmlNode Decrypt(XmlNode encryptedNode)
		{
			//Retrieve the public key
			Utils.GetPublicKey(ref key);
			//Check for key length
			if(!(Utils.IsValidKeyLength(key)))
				throw new SecurityException("Public key is invalid.");
			using RSACryptoServiceProvider RSAAlg = new RSACryptoServiceProvider();
			// Zero the exponent and modulus copies once they are imported, so the key material
			// does not stay in these arrays.
			RSAParameters RSAKeyInfo = Utils.FillRSAParameters(key);	
			//Import the public key
			RSAAlg.ImportParameters(RSAKeyInfo);
			Utils.ZeroFill(RSAKeyInfo.Exponent);
			Utils.ZeroFill(RSAKeyInfo.Modulus);
			return (SignatureProtectedConfigurationProvider.Read(encryptedNode, RSAAlg));
		}

		// This method is called when an XML element needs to be encrypted and written to the configuration file.
		public override XmlNode Encrypt(XmlNode node)
		{
			// Signing needs the private key, which this provider never loads. Sections are written
			// through SignedConfigHelper instead.
			throw new NotSupportedException("Provider is read only and cannot perform encryption.");
		}    

		public static XmlNode Read(XmlNode encryptedNode, RSACryptoServiceProvider RSAAlg)
		{					
			XmlNode SignedInfo, SignatureValue;
			try
			{
				// If there is no EncryptedData child, the indexer returns null and the second
				// index throws. The catch then treats encryptedNode itself as the EncryptedData
				// element, which is what Write returns.
				SignedInfo = encryptedNode["EncryptedData"]["SignedInfo"];
				SignatureValue = encryptedNode["EncryptedData"]["SignatureValue"];
			}
			catch
			{
				SignedInfo = encryptedNode["SignedInfo"];
				SignatureValue = encryptedNode["SignatureValue"];
			}
			

			// A missing or empty part is rejected before any key work is done.
			if ((SignedInfo == null) || (SignatureValue == null)
				|| (SignedInfo.InnerText == string.Empty) || (SignatureValue.InnerText == string.Empty))
			{
				throw new Exception("EncryptedData XML is not in required format.");
			}
			//Determine whether the SignedInfo holds plain XML by checking for the presence of XmlElements inside it
			bool Obfuscate = false;
			if(SignedInfo.HasChildNodes)
			{
				foreach(XmlNode node in SignedInfo.ChildNodes)
				{
					if(node is XmlElement)
					{
						Obfuscate = true;
						break;
					}
				}
			}

			//If the SignedInfo holds no plain XML, decrypt it using a key derived from the RSA public key
			RSACryptoServiceProvider RSAalg = RSAAlg;
			// Write derives the AES key from the public parameters only, so the public key alone
			// is enough to rebuild it here.
			RSAParameters RSAKeyInfo = RSAalg.ExportParameters(false);  //Public only

			string signedXml;
			if(!(Obfuscate))
			{
				RijndaelManaged AESalg = Utils.GetAESFromRSAParameters(ref RSAKeyInfo);
				Utils.ZeroFill(RSAKeyInfo.Exponent);
				Utils.ZeroFill(RSAKeyInfo.Modulus);
				byte[] encryptedBytes;
				//Decrypt
				try
				{
					// Write wraps the base64 in CRLFs and inserts line breaks, so whitespace must
					// be stripped before decoding.
					encryptedBytes = Convert.FromBase64String(Utils.StripWhiteSpace(SignedInfo.InnerXml));
				}
				catch
				{
					throw new SecurityException("Encrypted XML data is invalid.");
				}
				try
				{
					signedXml = Utils.DecryptBytes(encryptedBytes, AESalg);
				}
				catch
				{
					// Every decryption failure produces this same message.
					throw new SecurityException("Invalid encryption key.");   //We return only a certain exception type to avoid revealing sensitive information such as the key exhchange parameters (shared key)
			    }
				Utils.ZeroFill(AESalg.Key);
				Utils.ZeroFill(AESalg.IV);
				AESalg = null;
			}
			else
			{
				Utils.ZeroFill(RSAKeyInfo.Exponent);
				Utils.ZeroFill(RSAKeyInfo.Modulus);
				signedXml = SignedInfo.InnerXml;
			}
			//Verify the signature
			if(!(RSAalg.VerifyData(Encoding.UTF8.GetBytes(Utils.StripXMLWhiteSpace(signedXml)), typeof(SHA1CryptoServiceProvider), Convert.FromBase64String(Utils.StripWhiteSpace(SignatureValue.InnerXml)))))
			{
				throw new SecurityException("The signed configuration section has been altered and could not be verified.");
			}
			//Return the configuration
			XmlDocument doc = new XmlDocument();
			// The returned element is built from exactly the verified text.
			doc.PreserveWhitespace = true;
			doc.LoadXml(signedXml);
			return (doc.DocumentElement);
		}

		public static XmlNode Write(XmlNode node, RSACryptoServiceProvider RSAAlg, bool Obfuscate)
		{
			//Public configuration information for the SignedConfigProvider is stored in EncryptedData>SignedInfo.  SignedInfo is signed and may be obfuscated.  All other plaintext will be discarded in favor of the contents of SignedInfo.
			string outerXml = node.OuterXml;
			//Sign the configuration 
			byte[] signature = RSAAlg.SignData(Encoding.UTF8.GetBytes(Utils.StripXMLWhiteSpace(outerXml)), typeof(SHA1CryptoServiceProvider));
			
			XmlDocument OutDoc = new XmlDocument();
			// Read accepts this root element directly through its fallback lookup.
			OutDoc.LoadXml("<EncryptedData></EncryptedData>");  //Pseudo-standard: the encryptedData element encloses external configuration information
			XmlElement signedInfo = OutDoc.CreateElement("SignedInfo");  //Non-standard: the SignedInfo element is used to hold configuration information that is either obfuscated or thrown out (or not stored)
			if(Obfuscate)
			{
				OutDoc.DocumentElement.AppendChild(OutDoc.CreateWhitespace("\r\n"));   //Add a little whitespace for easier reading
				OutDoc.DocumentElement.AppendChild(OutDoc.CreateComment("This configuration section was signed and obfuscated by the Signed Configuration Protection tool"));
				OutDoc.DocumentElement.AppendChild(OutDoc.CreateWhitespace("\r\n"));
				RSAParameters RSAKeyInfo = RSAAlg.ExportParameters(false); //Public key only
				RijndaelManaged AESAlg = Utils.GetAESFromRSAParameters(ref RSAKeyInfo);	
			
				// Whitespace added here is removed by StripWhiteSpace in Read.
				signedInfo.InnerXml = String.Format("\r\n{0}\r\n", (Convert.ToBase64String(Utils.EncryptString(outerXml, AESAlg), Base64FormattingOptions.InsertLineBreaks)));		
				AESAlg = null;	
			}
			else
			{
				OutDoc.DocumentElement.AppendChild(OutDoc.CreateWhitespace("\r\n"));
				OutDoc.DocumentElement.AppendChild(OutDoc.CreateComment("This configuration section was signed by the Signed Configuration Protection tool"));
				OutDoc.DocumentElement.AppendChild(OutDoc.CreateWhitespace("\r\n"));
				// The section is embedded as child elements, which is how Read detects the plain
				// mode.
				signedInfo.InnerXml = String.Format("\r\n{0}\r\n", outerXml);
			}
			OutDoc.DocumentElement.AppendChild(signedInfo);
			
			OutDoc.DocumentElement.AppendChild(OutDoc.CreateWhitespace("\r\n"));
			XmlElement sig = OutDoc.CreateElement("SignatureValue");
			sig.InnerXml = String.Format("\r\n{0}\r\n", Convert.ToBase64String(signature, Base64FormattingOptions.InsertLineBreaks));
			OutDoc.DocumentElement.AppendChild(sig);
			OutDoc.DocumentElement.AppendChild(OutDoc.CreateWhitespace("\r\n"));
			return(OutDoc.DocumentElement);
		}
	}
}

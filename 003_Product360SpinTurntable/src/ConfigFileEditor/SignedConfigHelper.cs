using System.Security.Cryptography;
using System.Security;
using System.Configuration;
using System.Xml;

namespace ConfigFileEditor
{
	// This class implements the ProtectedConfigurationProvider for use as a helper class:
	//    This in-process class allows use of the ProtectedConfigurationProvider to encrypt and decrypt sections for testing
	//    In addition, to sign, or sign and then obfuscate a configuration section
	//NOTE:  This class works with a supplied private key; client apps should use the SignatureProtectedConfigurationProvider class
	internal class SignedConfigHelper : System.Configuration.ProtectedConfigurationProvider
	{
		//Private member variables
		private RSACryptoServiceProvider rsaAlg = null;
		private string desc = null;
		private string name = null;
		private bool obfuscate = false;

		//Provide a constructor to pass the RSA Private key parameters and description/name (for Initialize) values
		public SignedConfigHelper(RSACryptoServiceProvider RSAObject, string Name, string Description)
		{
			// The RSA object must hold a private key for Encrypt, because Write signs with it.
			// Decrypt only needs the public part.
			rsaAlg = RSAObject;
			name = Name;
			desc = Description;
		}

		//Public properites to support access to algorithm status
		public RSACryptoServiceProvider RSAObject
		{
			get
			{
				return rsaAlg; 
			}
			set
			{
				rsaAlg = value;
			}
		}

		/// <summary>
		/// This flag is read on every Encrypt call. Decrypt ignores it and works out the mode from
		/// the stored XML instead.
		/// </summary>
		public bool Obfuscate
		{
			get
			{
				return obfuscate;
			}
			set
			{
				obfuscate = value;
			}
		}

		//The ProtectedConfigurationProvider class implements the constructor, static methods, and properties used to decrypt configuration sections.
		public override XmlNode Decrypt(XmlNode encryptedNode)
		{
			//SignedConfigHelper provides a special implementation of the read provider implementation
			return (SignatureProtectedConfigurationProvider.SignatureProtectedConfigurationProvider.Read(encryptedNode, rsaAlg));
		}

		public override XmlNode Encrypt(XmlNode node)
		{
			//SignedConfigHelper provides a special implementation of the write provider
			return (SignatureProtectedConfigurationProvider.SignatureProtectedConfigurationProvider.Write(node, rsaAlg, obfuscate));
		}

		/// <summary>
		/// Name and Description are read-only overrides, so these setters are the only way to
		/// change them after construction.
		/// </summary>
		public void SetName(string Name)
		{
			name = Name;
		}

		public void SetDescription(string Description)
		{
			desc = Description;
		}

		public override string Description
		{
			get
			{
				return(desc);
			}
		}

		public override string Name
		{
			get
			{
				return(name);
			}
		}

	}
}

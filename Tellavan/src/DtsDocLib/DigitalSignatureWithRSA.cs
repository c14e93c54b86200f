using System;
using System.Security.Cryptography;
using System.Text;


namespace Tellavan.DtsDocLib
{
	/// <summary>
	/// Digital signature using RSA encryption
	/// </summary>
	internal class DigitalSignatureWithRSA
	{
		RSACryptoServiceProvider	_rsa;
		string						_strHashAlgo;

		/// <summary>
		/// Get the CspParameters structure for the RSACryptoServiceProvider
		/// </summary>
		/// <param name="flags">Either CspProviderFlags.UseMachineKeyStore for machine-wide key pairs or CspProviderFlags.UseDefaultKeyContainer for the default key container.  Requires appropriate permissions.</param>
		/// <returns></returns>
		private CspParameters GetCryptoServiceProvider(CspProviderFlags flags)
		{
			CspParameters csp = new CspParameters();
			csp.KeyContainerName = "dtsdoc";
			csp.ProviderType = 1; // PROV_RSA_FULL
			csp.Flags = flags;
			csp.ProviderName = "Microsoft Enhanced Cryptographic Provider v1.0";
			return csp;
		}
		
		/// <summary>
		/// Constructor for RSA algorithm.  
		/// </summary>
		/// <param name="hashAlgo">Hashing algorithm to use, represented as a case-insensitive string.  e.g. "SHA256" or "SHA1"</param>
		public DigitalSignatureWithRSA(string hashAlgo)
		{
			try
			{
				// The machine key store is tried first; if opening it throws, the user's default
				// container is used instead.
				_rsa = new RSACryptoServiceProvider(GetCryptoServiceProvider(CspProviderFlags.UseMachineKeyStore));
			}
			catch(CryptographicException)
			{
				_rsa = new RSACryptoServiceProvider(GetCryptoServiceProvider(CspProviderFlags.UseDefaultKeyContainer));
			}
			_strHashAlgo = hashAlgo;
		}

		public byte[] Hash(string plaintext)
		{
			HashAlgorithm hash = HashAlgorithm.Create(_strHashAlgo);
			// The text is hashed as UTF-8 bytes, so the signer must have hashed the same text in
			// the same encoding.
			byte[] plaintextAsUnicode = (new UTF8Encoding()).GetBytes(plaintext);
			byte[] signature = hash.ComputeHash(plaintextAsUnicode);
			return signature;
		}
		public bool Validate(string plaintext, byte[] sign)
		{
			// Only the digest is computed here; VerifyHash checks the signature against this
			// digest using the same algorithm name.
			byte[] signature = Hash(plaintext);

			// Import public key.
			_rsa.FromXmlString("<RSAKeyValue><Modulus>mkT2wTdWK+AkV5lGd3VtlOfCBwvD5OfTv6ii2a9KF4UoRAfOn3FF/kmhfRgt7RjqwqCYiaRDCToEtRRKPJxZsZgAmk8pEgbJhO6/BOdpSzsXziyRlcysRpxU1TlpajLmLmooULK5jMTosBBOBcXxggorp8hfjz0fzT5QCYnL4CE=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>");

			// Stays false when verification throws, so a malformed or wrongly sized signature
			// counts as invalid instead of raising an error.
			bool VerifyResult = false;
			try
			{
				VerifyResult = 
					_rsa.VerifyHash(signature, 
										CryptoConfig.MapNameToOID(_strHashAlgo), 
										sign);
			}
			catch (CryptographicException)
			{
			}
			return VerifyResult;
		}
	}

}

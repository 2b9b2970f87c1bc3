// Stand-in for the shared Common library (Common.SignatureHelper): signs with a key pair it makes.
using System.Security.Cryptography;
using System.Text;

namespace Common.SignatureHelper
{
    public interface ISignatureHandler
    {
        string GenerateSignature(string data);
    }

    /// <summary>
    /// Signs UTF-8 text with RSA (PKCS#1 v1.5, SHA-256) under a key pair made for this instance.
    /// The signature and the public key (SubjectPublicKeyInfo) are Base64 text.
    /// </summary>
    public class SignatureHandler : ISignatureHandler
    {
        private readonly RSA _key = RSA.Create(2048);

        public string PublicKey => Convert.ToBase64String(_key.ExportSubjectPublicKeyInfo());

        public string GenerateSignature(string data)
        {
            return Convert.ToBase64String(_key.SignData(Encoding.UTF8.GetBytes(data ?? string.Empty), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));
        }
    }
}

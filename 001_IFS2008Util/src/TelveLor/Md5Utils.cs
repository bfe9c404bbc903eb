using System.Security.Cryptography;
using System.Text;

namespace TelveLor
{
    /// <summary>The MD5 digest of a text (its UTF-8 bytes) as lower-case hex.</summary>
    public class Md5Utils
    {
        public static string MD5Str(string str)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(str));
                StringBuilder sb = new StringBuilder();
                foreach (byte b in hash)
                    sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }
    }
}

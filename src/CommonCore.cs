using System;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace CommonCore.Common
{
    public static class Extensions
    {
        /// <summary>
        /// Runs the action on the control's UI thread: through Invoke from another thread, else at once.
        /// </summary>
        public static void ActInvoke(this Control control, Action action)
        {
            if (control.InvokeRequired)
            {
                control.Invoke(action);
                return;
            }
            action();
        }

        public static bool IsNullOrEmpty(this string value)
        {
            return string.IsNullOrEmpty(value);
        }
    }
}

namespace CommonCore.RsaTool
{
    public sealed class EncryObject
    {
        /// <summary>
        /// The private key, in XML form, of the RSA key pair made for this program.
        /// </summary>
        public string priKey1 =
            "<RSAKeyValue>"
            + "<Modulus>s4ozAeIgD3oI4kYEj2For6582qdWSWdFmSf2T2JkcZdIGT4CPGgQLIf7a2P8t4yvxdRc1Idx28ptU9LKW1ZI1dfNy80eJv1RVGo4Lw+ioD3kKkSldYDR7imV8+PRU9bjJVXZfYmg1xrK782XEfOKbzAXyBVoKjfXdJn/iTeiwgD8Hhhy9reqySaIz3DyqBJN5D7g1vrb94vxlPP1A/GzWeL47mOb+v4ZPLMjUry7gbjFormIkfQexidTTrdKjXNvD2O7SxeDlzjcGnKzNWa05z7Lwyxyc+hXfAMQY5G2zveDicq9JgX+7FGHw99hWtcYQEgqetY9Nf6SKukFMo3XUw==</Modulus>"
            + "<Exponent>AQAB</Exponent>"
            + "<P>+EvPhpgTb8Sml6aibRmb3pDy3Tpt9aSalSCVUH/tv2nl4iAiCGx4N6KVUYqu9KE2l20dneXsMjrv2Gd9jXY1AkTx3axhJmpyt91bAQZzjDedenNi+8hFQB9wBNmHhScZQ0nmIjMxvAp0IKxwA+h1fs/wCqyKIaJlbErdq6wQpp0=</P>"
            + "<Q>uRxDySGuszd3mAG2So9WW+itXEXfP6b41dfFVMTd9vpxEpcUYzSZW5hAnVXD3huLeClBvOCKtEr+G+m7ZQM13wMhNJziLHZnVaZG0Uhes9b6IS3irXCKF86QWfovSUM5tEzD7+0H0VOZ0dN5x+j9DLjFpNbi3ExUDd8TkbdAGq8=</Q>"
            + "<DP>xY0T1YPD2yZ8YaZsDx/T+zYadVgaytmnQEWHZ2ARmj04cTydt1QOJj3OTe1onCx0UfC4IrwfvCtWTziwFVBahq6yPWv8c+M32QBeeqdWYdaSDi4mMCu8pXMd3k3w3EkqeXYfi1BuHq22jZSFHybh7P6mfueek3ow9gNu8TramKU=</DP>"
            + "<DQ>I6SAnNrCc7mranZx7jtZSosrzkeZ6/yvjyVj1qWtg5/HY+f5QfzfxpYzYtgfxcWR/kobYU3vBzYlZaSEs7eBiPZmT2Yh2qPV09UXb7a6nXA4a2kVa4Xu4RSiEOEud7HdC414cNs4FSM+y/snSMng57EwRUQnHHoJ+T3J29XoHvs=</DQ>"
            + "<InverseQ>L+WU+CptwiAD/UQFOTdcde5KIfEPFIdZet8GCTG0pXHE/ukEXMVIA0fIiV3yu7GMutmmatvMvdbTImNbhYORY3IgG9UEOAstyFpX4wcqHd+T6d+R0F/7bl4AHwV2KsrNJZyn4S/FCBCb0XHsoW/7V/rX6tksSkXX3G5NibV18hE=</InverseQ>"
            + "<D>Vu3Vh5ZoZoX0UjaLk66axOErk6TM+wp1INRABqzBrFwOrSYgaAYMurr2aUdGv8pu+s65Sa/w2XX4HEtl7fZnmp58Bq7gaAlj/QbXADZGS+bbl/mX0T5XpsRc1fMa0cisP1IDVayzAyN2WciF2ku8Xdx/z0FKJ5LVD6BWoSYeeGa20k3Hg4bwQz5FCFBLlGZ/8DI0HJxEpGRXLPBwM8Fdarhp/Bs1m3yRX8quT53ohaFcgLuTC8Er4LDGhN9NHxoLJ5Ou2PNXyJ070rr9AbekoZfFjsyS5znR1n0IYvofZkdjeYr6M3sLClI/reF1D0pvdZyHTE6ZtFTIbAOMq5NMnQ==</D>"
            + "</RSAKeyValue>";

        /// <summary>
        /// Decrypts base64 RSA cipher text (PKCS#1 v1.5 padding) with the key given in XML form and
        /// returns the UTF-8 text.
        /// </summary>
        public string DecryData(string key, string text)
        {
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
            {
                rsa.FromXmlString(key);
                return Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(text), false));
            }
        }
    }
}

/*
 * Reads the key as 16 hex digits and sends it as 8 raw bytes, with no NUL, by code 0x6B through
 * the inherited write.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace JalnoTra
{
    /// <summary>Writes the secret key: 16 hex digits sent as P E6 6B + their 8 bytes (FormSetManufactureID's write).</summary>
    public class FormSetSecretKey : FormSetManufactureID
    {
        public FormSetSecretKey()
        {
            InitializeComponent();
        }

        protected override byte[] Data()
        {
            string key = txtValue.Text.Trim();
            // Requires exactly 16 hex digits after trimming; spaces between the pairs fail the
            // match.
            if (!Regex.IsMatch(key, "^[0-9A-Fa-f]{16}$"))
            {
                MessageBox.Show(lblValue.Text + " \"" + txtValue.Text + "\" is not valid.");
                return null;
            }
            byte[] data = new byte[8];
            for (int i = 0; i < data.Length; i++)
            {
                // Each pair of digits becomes one byte: "0A1B..." gives 0x0A, then 0x1B.
                data[i] = Convert.ToByte(key.Substring(i * 2, 2), 16);
            }
            return data;
        }

        private void InitializeComponent()
        {
            this.code = 0x6B;
            this.lblValue.Text = "Secret key (hex)";
            this.Name = "FormSetSecretKey";
            this.Text = "Secret key";
        }
    }
}

/*
 * Replaces the ID text box with a date picker and sends the picked date as eight ASCII digits
 * (year, month, day) ended by NUL, using command code 0x79 in the inherited write.
 */
using System.Text;

namespace JalnoTra
{
    /// <summary>Writes the manufacture date picked: P E6 79 + "yyyyMMdd" + NUL (FormSetManufactureID's write).</summary>
    public class FormSetManufactureDate : FormSetManufactureID
    {
        public FormSetManufactureDate()
        {
            InitializeComponent();
        }

        protected override byte[] Data()
        {
            // The invariant culture keeps plain digits and the Gregorian calendar whatever the
            // user's regional settings.
            return Encoding.ASCII.GetBytes(dtpDate.Value.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture) + "\0");
        }

        /// <summary>
        /// Runs after the base constructor has built the base controls, so it can hide txtValue and
        /// place the picker where txtValue was.
        /// </summary>
        private void InitializeComponent()
        {
            this.dtpDate = new System.Windows.Forms.DateTimePicker();
            this.code = 0x79;
            this.lblValue.Text = "Manufacture date";
            this.txtValue.Visible = false;
            this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDate.Location = this.txtValue.Location;
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = this.txtValue.Size;
            this.Controls.Add(this.dtpDate);
            this.Name = "FormSetManufactureDate";
            this.Text = "Manufacture date";
        }

        private System.Windows.Forms.DateTimePicker dtpDate;
    }
}

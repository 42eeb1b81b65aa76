/*
 * Renders a string dictionary as a two-column table of bold keys and plain values, one auto-sized
 * row per entry, then resizes the control to fit the rows.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ADAccountManager
{
    public partial class UCReportDetails : UserControl
    {
        public UCReportDetails()
        {
            InitializeComponent();
        }

        public void LoadDetails(Dictionary<string, string> data)
        {
            // Clearing both controls and row styles lets LoadDetails be called again without
            // leaving old rows behind.
            tlpDetails.Controls.Clear();
            tlpDetails.RowStyles.Clear();
            tlpDetails.RowCount = data.Count;
            int row = 0;
            foreach (KeyValuePair<string, string> entry in data)
            {
                Label key = new Label();
                key.AutoSize = true;
                key.Font = new Font(this.Font, FontStyle.Bold);
                key.Text = entry.Key;
                Label value = new Label();
                value.AutoSize = true;
                value.Text = entry.Value;
                tlpDetails.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                tlpDetails.Controls.Add(key, 0, row);
                tlpDetails.Controls.Add(value, 1, row);
                row++;
            }
            // Height is estimated at 22 pixels per row plus 12; for example, 3 entries give
            // 3*22+12 = 78, and an empty dictionary gives 12.
            this.Height = row * 22 + 12;
        }
    }
}

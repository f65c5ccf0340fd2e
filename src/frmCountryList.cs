using System.Linq;
using System.Windows.Forms;

namespace ZalleDor
{
    // View > Country List: the countries in the log, sorted, each with its number of contacts
    public class frmCountryList : Form
    {
        public frmCountryList()
        {
            var lstCountries = new ListBox { Name = "lstCountries", Dock = DockStyle.Fill };
            foreach (var country in QSOList.QSOlist.Where(qso => !string.IsNullOrEmpty(qso.fldCountryWorked))
                .GroupBy(qso => qso.fldCountryWorked).OrderBy(group => group.Key))
            {
                lstCountries.Items.Add(country.Key + ": " + country.Count());
            }
            Text = "Country List";
            ClientSize = new System.Drawing.Size(300, 400);
            Controls.Add(lstCountries);
        }
    }
}

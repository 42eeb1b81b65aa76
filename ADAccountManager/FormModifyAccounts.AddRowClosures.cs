/*
 * Event handlers that add an updated account name to the form's grid. Each one appends a row of
 * delete and edit resources, an empty cell and the name, then sets the progress text and a status
 * label showing the grid's row count. Only gz records names and skips repeats.
 */
using System;
using System.Linq;
using System.Resources;
using System.Windows.Forms;

using GeneralLib;
using ADAccountManager.Properties;

namespace ADAccountManager
{
    public partial class FormModifyAccounts : FormBase
    {
        private sealed partial class az
        {
            public void gz(object sender, EventArgs e)
            {
                // A name already in recordsToBeUpdted adds no row and leaves progress and status
                // unchanged.
                if (gy.gu.recordsToBeUpdted.Contains(obj, new ExtendedStringComparer(false)))
                {
                    return;
                }

                gy.gu.recordsToBeUpdted.Add(obj);
                gy.gu.dgvData.Rows.Add(Resources.Delete, Resources.edit, "", obj);
                gy.gu.formProgress.SetProgressText = string.Format("Update attribute : {0}", obj);
                // This counts grid rows, so rows added by hd or hg can make it differ from
                // recordsToBeUpdted.Count.
                gy.gu.lblStatus.Text = string.Format("Record updated : {0}", gy.gu.dgvData.RowCount);
            }
        }

        private sealed class ba
        {
            public string group;
        }

        private sealed class bb
        {
            public ba ha;
            public ay hb;
            public ax hc;
            public string obj;

            public void hd(object sender, EventArgs e)
            {
                hc.gu.dgvData.Rows.Add(Resources.Delete, Resources.edit, "", obj);
                // This handler has no duplicate check, and ha supplies the group shown.
                hc.gu.formProgress.SetProgressText = string.Format("Update gPolicy:  {0}\r\nGroup:{1}{2}", obj, ha.group, System.Environment.NewLine);
                hc.gu.lblStatus.Text = string.Format("Record updated : {0}", hc.gu.dgvData.RowCount);
            }
        }

        private sealed class bc
        {
            public ay he;
            public ax hf;
            public string obj;

            public void hg(object sender, EventArgs e)
            {
                hf.gu.dgvData.Rows.Add(Resources.Delete, Resources.edit, "", obj);
                // This reads the second entry of hf.args, so args needs at least two items.
                hf.gu.formProgress.SetProgressText = string.Format("{0}: {1}{2}", obj, hf.args[1].ToString(), System.Environment.NewLine);
                hf.gu.lblStatus.Text = string.Format("Record updated : {0}", hf.gu.dgvData.RowCount);
            }
        }
    }
}

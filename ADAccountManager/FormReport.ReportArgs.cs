/*
 * Turns a report's argument object into a one-line summary on tsddbReportArgDesc, builds the
 * action menus for the current objType, and handles hover, drop-down, filter and action clicks.
 * Each Set...Args method stores the argument in reportArg before formatting it.
 * LoadActionsForObjectType fills tsddbManage and cmsActions with matching items whose Tag is an
 * ADAction. ShowHideActionsByFilter and tsmActionItem_Click read that Tag back, so they depend on
 * the menus having been built this way.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Management.Automation;
using System.DirectoryServices;

using CommonLibrary;
using HelperUtil;
using GeneralLib;

namespace ADAccountManager
{
    public partial class FormReport : FormBase
    {
        #region Process report args
        /// <summary>
        /// Indexes 1 and 2 are shown as given, with the bool as yes/no; for example {User, "Sales",
        /// true} shows "User: Sales, yes".
        /// </summary>
        private void SetSharePermissionUserGoroupReportArgs(object arg)
        {
            reportArg = arg;
            var args = arg as object[]; //0:CommonLibrary.ObjectType, 1:string, 2:bool

            tsddbReportArgDesc.Text = string.Format("{0}: {1}, {2}", args[0], args[1], ((bool)args[2] ? "yes" : "no"));
        }

        private void SetADePermissionUserGoroupReportArgs(object arg)
        {
            reportArg = arg;
            var args = arg as object[];

            // Here index 1 is read as an ObjectType, and OrganizationalUnit is shortened to "OU";
            // for example {x, OrganizationalUnit, false} shows "x: OU, no".
            tsddbReportArgDesc.Text = string.Format("{0}: {1}, {2}", args[0], (CommonLibrary.ObjectType)args[1] == CommonLibrary.ObjectType.OrganizationalUnit ? "OU" : args[1], ((bool)args[2] ? "yes" : "no"));
        }

        private void SetLogonReportArgs(object arg)
        {
            reportArg = arg;
            // An int argument is a bad-password minimum. Any other argument is read as an object[]
            // holding a label and a List<string> of domains; for example {"Logons", ["a","b"]}
            // shows "Logons: Domains: a, b".
            if (arg is int)
            {
                tsddbReportArgDesc.Text = string.Format("Minimum bad password: {0}", arg);
            }
            else
            {
                var args = arg as object[];
                tsddbReportArgDesc.Text = string.Format("{0}: {1}", args[0], string.Concat("Domains: ", string.Join(", ", args[1] as List<string>)));
            }
        }

        private void SetDeletedObjsReportArg(object arg)
        {
            #region Get Arguments
            // reportArg keeps the array from ToArgs, not the form object. The array's length picks
            // the text: 2 adds a retention period, 3 adds a date range.
            reportArg = (arg as FormArgDeletedObjs).ToArgs();
            var args = reportArg as object[];

            var OUs = args[0] as List<string>;
            DateTime from = DateTime.MinValue, to = DateTime.MinValue;

            // Baseline text, kept for any other array length; an empty OU list reads "OU: All".
            tsddbReportArgDesc.Text = string.Format("{0}", OUs.Count > 0 ? string.Concat("OU: ", string.Join(", ", OUs)) : "OU: All");

            if (args.Length == 2)
            {
                var retDays = (int)(reportArg as object[])[1];
                tsddbReportArgDesc.Text = string.Format("{0}, {1}", OUs.Count > 0 ? string.Concat("OU: ", string.Join(", ", OUs)) : "OU: All", string.Format("Retention period: {0}", retDays));
            }
            else if (args.Length == 3)
            {
                from = (DateTime)(reportArg as object[])[1];
                to = (DateTime)(reportArg as object[])[2];

                // If either bound is DateTime.MinValue, no range is shown and the text reads
                // "Range of date: All".
                tsddbReportArgDesc.Text = string.Format("{0}, {1}", OUs.Count > 0 ? string.Concat("OU: ", string.Join(", ", OUs)) : "OU: All", ((from == DateTime.MinValue) || (to == DateTime.MinValue)) ? "Range of date: All" : string.Format("Range of date: {0} - {1}", from, to));
            }
            #endregion

            // Once the text is set, a button up to 550 px wide keeps auto-sizing. A wider one is
            // fixed at 550x27 with AutoSize off, so long OU lists cannot stretch the toolbar.
            var size = tsddbReportArgDesc.Size;
            if (size.Width <= 550)
                tsddbReportArgDesc.AutoSize = true;
            else
            {
                tsddbReportArgDesc.Size = new Size(550, 27);
                tsddbReportArgDesc.AutoSize = false;
            }
        }
        #endregion

        #region Load Actions
        private void LoadActionsForObjectType()
        {
            System.Windows.Forms.ToolStripMenuItem subMenu = null;
            System.Windows.Forms.ToolStripMenuItem menuItem;
            Image buttonImage;

            // Both menus are emptied first, so reloading for another objType does not append
            // duplicates.
            tsddbManage.DropDownItems.Clear();
            cmsActions.Items.Clear();

            foreach (var item in CommonLibrary.CurrentSettings.GetActionsByCategory(objType))
            {
                // The image resource is named "<action>_<objType>". When no such resource exists,
                // GetObject returns null and the item gets no image.
                buttonImage = (Image)Properties.Resources.ResourceManager.GetObject(string.Format("{0}_{1}", item.Key, objType));

                subMenu = new System.Windows.Forms.ToolStripMenuItem(item.Value);
                subMenu.Tag = item.Key;
                subMenu.Name = item.Key.ToString();
                subMenu.Click += new EventHandler(tsmActionItem_Click);
                // Permissions starts disabled and Properties is bold. The drop-down item below
                // gets the same settings, so the two menus match.
                subMenu.Enabled = item.Key == ADAction.Permissions ? false : true;
                subMenu.Font = new Font(subMenu.Font, (item.Key == ADAction.Properties ? FontStyle.Bold : FontStyle.Regular));
                subMenu.Image = buttonImage;
                cmsActions.Items.Add(subMenu);

                menuItem = new System.Windows.Forms.ToolStripMenuItem(item.Value);
                menuItem.Tag = item.Key;
                menuItem.Click += new EventHandler(tsmActionItem_Click);
                menuItem.Name = item.Key.ToString();
                menuItem.Font = new Font(subMenu.Font, (item.Key == ADAction.Properties ? FontStyle.Bold : FontStyle.Regular));
                menuItem.Image = buttonImage;
                menuItem.Enabled = item.Key == ADAction.Permissions ? false : true;
                tsddbManage.DropDownItems.Add(menuItem);
            }
        }
        #endregion

        #region Event Handlers
        private void lnk_MouseLeave(object sender, EventArgs e)
        {
            var lnk = sender as LinkLabel;
            lnk.BackColor = DisplaySettings.PanelBackColor;
        }

        private void lnk_MouseEnter(object sender, EventArgs e)
        {
            var lnk = sender as LinkLabel;

            lnk.BackColor = FormBase.themeManager.HeaderItemHoverBackColor;
            lnk.BackColor = FormBase.themeManager.HeaderItemHoverBackColor;
        }

        private void tsddb_DropDownOpening(object sender, EventArgs e)
        {
            var tsddb = sender as ToolStripDropDownButton;
            tsddb.DropDown.BackColor = FormBase.themeManager.LabelHeaderBackColor;
            // The drop-down is recoloured each time it opens, before LoadReportItems fills it.
            LoadReportItems(sender as ToolStripDropDownButton);
        }

        private void FilterItemClick(object sender)
        {
            // The same rule is applied to both menus so their visible items stay the same.
            ShowHideActionsByFilter(filterType, tsddbManage.DropDownItems);
            ShowHideActionsByFilter(filterType, cmsActions.Items);
        }

        private void tsmFilterItem_Click(object sender, EventArgs e)
        {
            FilterItemClick(sender);
        }

        private void ShowHideActionsByFilter(CommonLibrary.AvailableFilters filter, ToolStripItemCollection coll)
        {
            foreach (ToolStripItem item in coll)
            {
                ADAction ac = (CommonLibrary.ADAction)item.Tag;
                // The two share filters show only Permissions; any other filter shows every action
                // except Permissions.
                item.Visible = filter == CommonLibrary.AvailableFilters.DisabledWithShare || filter == CommonLibrary.AvailableFilters.EnabledWithShare ? ac == ADAction.Permissions : !(ac == ADAction.Permissions);
            }
        }

        private void tsmActionItem_Click(object sender, EventArgs e)
        {
            var tsm = sender as ToolStripMenuItem;
            // The Tag holds the ADAction set in LoadActionsForObjectType, so items from either
            // menu reach DoAction the same way.
            DoAction((CommonLibrary.ADAction)tsm.Tag);
        }
        #endregion
    }
}

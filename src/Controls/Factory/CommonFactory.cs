/*
 * Gives the UI one entry point for combo-box lists and patient tree views, reached through a
 * single shared instance from getIns. Combo lists go to CommonHandler in BS mode and to the CS
 * CommonManager in CS mode. The tree-view methods always pass straight to CommonHandler with their
 * arguments unchanged.
 */
namespace Medical.Common.Controls.Factory
{
    using System.Collections;
    using System.Windows.Forms;

    public class CommonFactory
    {
        /// <summary>
        /// Created lazily by getIns on the first call and reused for every later call.
        /// </summary>
        private static CommonFactory manager;

        public ArrayList getComboxList(string nameField, string valueField, string tablename, string wherecondition, string defaultname, string defaultvalue, int position)
        {
            ArrayList list = null;
            // BS is checked first, so it wins if both flags are set. When neither flag is set, the
            // method returns null.
            if (Medical.Common.Util.SystemBSCS.isBS)
            {
                list = CommonHandler.getComboxList(nameField, valueField, tablename, wherecondition, defaultname, defaultvalue, position);
            }
            else if (Medical.Common.Util.SystemBSCS.isCS)
            {
                list = Medical.Common.Controls.CSManager.CommonManager.getIns().getComboxList(nameField, valueField, tablename, wherecondition, defaultname, defaultvalue, position);
            }
            return list;
        }

        public TreeNode GetPatientNode(TreeView treeView, TreeNode node, long? zyid00, string zyh000, string rycwh0)
        {
            return CommonHandler.GetPatientNode(treeView, node, zyid00, zyh000, rycwh0);
        }

        /// <summary>
        /// Public callers get the shared instance here, since the class declares no other
        /// constructor.
        /// </summary>
        public static CommonFactory getIns()
        {
            if (manager == null)
            {
                manager = new CommonFactory();
            }
            return manager;
        }

        public void InitTrvDocGroup(TreeView treeView, ArrayList arrayListZybrPub, int groupType)
        {
            CommonHandler.InitTrvDocGroup(treeView, arrayListZybrPub, groupType);
        }
        /// <summary>
        /// The extra flag is passed unchanged to CommonHandler, which alone decides its meaning.
        /// </summary>
        public void InitTrvDocGroupForHzZk(TreeView treeView, ArrayList arrayListZybrPub, int groupType, int flag)
        {
            CommonHandler.InitTrvDocGroupForHzZk(treeView, arrayListZybrPub, groupType, flag);
        }

        public void InitTrvHzbrGroup(TreeView treeView, ArrayList arrayListZybrPub, int groupType)
        {
            CommonHandler.InitTrvHzbrGroup(treeView, arrayListZybrPub, groupType);
        }
    }
}

/*
 * Sends nurse-side patient list queries to one of two back ends, chosen by the global SystemBSCS
 * flags: CSManager.NurseManager when isCS is set, and NurseHandler when isBS is set. Callers get
 * the shared instance through getIns and pass a DTO straight through. Each method returns the back
 * end's ArrayList unchanged. isCS is tested first, so it wins when both flags are true.
 */
using Medical.Common.Util;
using com.obvivio.his.model.mobilepc.ext;
using com.obvivio.his.model.dto;
namespace Medical.Common.Controls.Factory
{
    /// <summary>
    /// 界面对象工厂
    /// </summary>
    public class NurseFactory
    {
        /// <summary>
        /// Shared instance, created lazily by getIns. The public constructor still lets callers
        /// make separate instances, but these carry no state of their own.
        /// </summary>
        private static NurseFactory manager;
        public NurseFactory() { }
      

        /// <summary>
        /// 得到单利对象
        /// </summary>
        /// <returns>界面对象工厂</returns>
        public static NurseFactory getIns()
        {
            // The object is created only on the first call, and every later call returns that same
            // object.
            if (manager == null)
            {
                manager = new NurseFactory();
            }
            return manager;
        }
        /// <summary>
        /// 住院病人列表  未停止的长期医嘱或未发送的临时医嘱所在的病区
        /// </summary>
        public System.Collections.ArrayList GetZybrlbList(Vw_bq_zybrlb_ydhlDTO vw_bq_zybrlb_ydhlDTO)
        {
            // If neither mode flag is set, this stays null, so the caller receives null rather
            // than an empty list.
            System.Collections.ArrayList result = null;

            if (SystemBSCS.isCS)
            {
                result = CSManager.NurseManager.getIns().GetZybrlbList(vw_bq_zybrlb_ydhlDTO);
            }
            else if (SystemBSCS.isBS)
            {
                result = NurseHandler.getIns().GetZybrlbList(vw_bq_zybrlb_ydhlDTO);
               
            }
           
            return result;
        }
        /// <summary>
        /// 同上，不过只包含护理等级停止的患者
        /// </summary>
        public System.Collections.ArrayList GetHzbrlbList(Vw_bq_zybrlb_ydhlDTO vw_bq_zybrlb_ydhlDTO)
        {
            System.Collections.ArrayList result = null;

            if (SystemBSCS.isCS)
            {
                result = CSManager.NurseManager.getIns().GetHzbrlbList(vw_bq_zybrlb_ydhlDTO);
            }
            else if (SystemBSCS.isBS)
            {
                result = NurseHandler.getIns().GetHzbrlbList(vw_bq_zybrlb_ydhlDTO);
            }
            return result;
        }
        /// <summary>
        /// 取出会诊病人
        /// </summary>
        public System.Collections.ArrayList GetZkbrlbList(Vw_bq_zybrlb_ydhlDTO vw_bq_zybrlb_ydhlDTO)
        {
            System.Collections.ArrayList result = null;

            if (SystemBSCS.isCS)
            {
                result = CSManager.NurseManager.getIns().GetZkbrlbList(vw_bq_zybrlb_ydhlDTO);
            }
            else if (SystemBSCS.isBS)
            {
                result = NurseHandler.getIns().GetZkbrlbList(vw_bq_zybrlb_ydhlDTO);
            }
            return result;
        }
        /// <summary>
        /// 取得病情登记中的住院病人信息
        /// </summary>
        public System.Collections.ArrayList GetZsbrhz00(Zs_brhz00ExtDTO dto)
        {
            System.Collections.ArrayList result = null;

            if (SystemBSCS.isCS)
            {
                result = CSManager.NurseManager.getIns().GetZsbrhz00(dto);
            }
            else if (SystemBSCS.isBS)
            {
                result = NurseHandler.getIns().GetZsbrhz00(dto);
            }
            return result;
        }

        /// <summary>
        /// Takes the same Zs_brhz00ExtDTO as GetZsbrhz00 and uses the same CS-first, then BS,
        /// dispatch.
        /// </summary>
        public System.Collections.ArrayList GetZkbrList(Zs_brhz00ExtDTO dto)
        {
            System.Collections.ArrayList result = null;

            if (SystemBSCS.isCS)
            {
                result = CSManager.NurseManager.getIns().GetZkbrList(dto);
            }
            else if (SystemBSCS.isBS)
            {
                result = NurseHandler.getIns().GetZkbrList(dto);
            }
            return result;
        }
    }
}

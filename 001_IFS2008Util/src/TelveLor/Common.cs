/*
 * Fills the unit code by reference from an identifier read through UnitReaderInstance and, when no
 * code results, puts a fixed placeholder unit name into tendonvi.
 */
using System;
using IFS2008_Controls;

namespace IFS2008_Util
{
    public class Common
    {

        public static void GetDonViMaSo(ref string msdvsdns,ref string tendonvi)
        {
          
            string strRet = "";
            try
            {
                string idNumber = UnitReaderInstance.GetUnitIdNumber(frmParent.m_strXMLPath);
                msdvsdns = strRet;
                if (idNumber != "")
                    msdvsdns = idNumber;
            }
            catch (Exception)
            {
                
            }
            
            // If the read throws, msdvsdns keeps whatever the caller passed in. tendonvi is only
            // overwritten when the code ends up empty.
            if (msdvsdns == "")
            {
                tendonvi = "Đơn vị Mẫu - ĐT: 555-0100 Fax: 555-0199";
            }

        }

       
    }
}

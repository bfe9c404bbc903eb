/*
 * Generates a five-character random ID, derives a serial from it, and keeps both under one
 * per-user registry subkey. createSerial reverses the ID, hashes it with Md5Utils.MD5Str, keeps
 * the first twelve uppercased characters in reverse order, blanks two of them and prefixes a fixed
 * tag. setSerial stores the hash of the serial it is given, not the serial itself, so getSerial
 * returns that hash and any check must hash a candidate the same way before comparing. Registry
 * failures go to WELTADOR.ExceptionHandler.Process and give back an empty string or false.
 */
using System;
using System.Linq;
using Microsoft.Win32;
namespace TelveLor
{
    public class clsSerial
    {
        /// <summary>
        /// Holds 34 entries: the letters A to Z without O, and the digits 1 to 9.
        /// </summary>
        static string[] chars = new string[] { "A", "B", "C", "D", "E" ,
            "F","G","H","I","J" ,"K","L","M","N","P" ,"Q","R","S","T" ,
            "U","V","W", "X","Y","Z","1","2","3" ,"4","5","6","7" ,"8","9" };

        public static string createID()
        {
            string result = "";
            result = createRandomString(5);

            return result;

        }
        private static string  createRandomString(int numChars)
        {
            Random random = new Random();
            string result = "";
            // A symbol is added only if it is not already present, so the result has no repeats. A
            // numChars above 34 would never leave the loop. With 5, the loop ends after five
            // distinct symbols are drawn.
            while (result.Length < numChars)
            {
                string c = chars[random.Next(0, chars.Length)];
                if (!result.Contains(c))
                    result += c;
            }
            return result;

        }

        public static string createSerial(string strID)
        {
            string result = "";
            //đảo ngược chuỗi strID    
                char[] c = strID.ToCharArray();
                Array.Reverse(c);
                foreach (char c1 in c)
                    result += c1.ToString();
                //encode
                result = Md5Utils.MD5Str(result);
                //lay 12 ky tu dau
                result = result.ToUpper().Substring(0, 12);
                c = result.ToCharArray();
                //dao ngược chuỗi           
                Array.Reverse(c);
            result = "";
            int d = 0;
            foreach (char c2 in c)
            {
                // Positions 2 and 7 of the twelve reversed characters become spaces. The serial is
                // therefore the 8-character tag plus 12 characters, 20 in all, of which 10 come
                // from the hash.
                result += (d == 2 || d == 7) ? " " : c2.ToString();
                d++;
            }
             result = "WELTADOR" +result;
            return result;
        }

        public static string getSerial()
        {
            string result = "";

            result = getValueByKey("Serial");
            return result;
        }
        public static string getID()
        {
            string result = "";

            result = getValueByKey("ID");
            return result;
        }

        public static void setSerial(string strSerial)
        {

            writeKey("Serial", Md5Utils.MD5Str(strSerial) );
        }
        public static void setID(string strID)
        {
            writeKey("ID", strID);
        }

        static string strSubKey = "Software\\WELTADOR\\IMAS\\";

        /// <summary>
        /// Returns false on failure, but setID and setSerial ignore the result.
        /// </summary>
        private static bool writeKey(string KeyName,object Value)
        {
             //Opening the registry key
             try
             { 
                RegistryKey sk1 = Registry.CurrentUser.CreateSubKey(strSubKey);                   
                
                //Save a value 
               
                sk1.SetValue(KeyName, Value,RegistryValueKind.String);
                sk1.Close();
                //Closing      
                return true;
             }
             catch (Exception e)
             {
                WELTADOR.ExceptionHandler.Process(e);
                return false;
             }
        }
        private static string getValueByKey(string KeyName)
        {
            try
            {
                RegistryKey sk1 = Registry.CurrentUser.OpenSubKey(strSubKey);
                // A missing subkey or value makes this line throw, so getID and getSerial then
                // return an empty string.
                string result = sk1.GetValue(KeyName).ToString();
                sk1.Close();
                return result;
            }
            catch (Exception e)
            {
                WELTADOR.ExceptionHandler.Process(e);
                return "";
            }
        }

    }
}

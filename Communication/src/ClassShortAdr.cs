/*
 * Keeps the short address found for each device key and turns the one picked in the UI into the
 * send form held in the static byShortAdr. clsShortUI reads dicShortAdr and strUIShort, so both
 * must be filled before it runs. FunAfreshAdr(byte, ComboBox) writes a new address back under the
 * same key.
 */
using System.Collections.Generic;
using CommonLanguage;
using Communication;
using CommonClassGrp;
using System.Text.RegularExpressions;

namespace Communication
{
    public class ClassShortAdr
    {
        /// <summary>
        /// When false, clsShortUI skips the lookup and selects broadcast 0xFF.
        /// </summary>
        public bool bCheckDev = false;
        //记录相同识别码中的短地址
        public Dictionary<string, byte> dicShortAdr = new Dictionary<string, byte>();
        /// <summary>
        /// Static, so every instance sees the last address chosen; 0xFF means broadcast.
        /// </summary>
        public static byte byShortAdr = 0xFF;

        /// <summary>
        /// Returns 0x7F when keytmp is absent. Dictionary keys are unique, so at most one entry
        /// matches.
        /// </summary>
        public byte TraverseKeys(string keytmp)
        {
            byte byShort = 0x7F;
            foreach (KeyValuePair<string, byte> kvp in dicShortAdr)
            {
                string key = kvp.Key;
                if (key == keytmp)
                {
                    byShort = kvp.Value;
                }
            }

            return byShort;
        }

        public byte DALISendAdrMode(byte adr)
        {
            byte rtnadr = 0xFF;
            if (adr == 0xff) //对应的是0XFF广播指令frame
            {
                rtnadr = 0xFF;
            }
            else
            {
                // Short address 5 becomes 5*2+1 = 11 (0x0B). Values above 127 wrap in the byte
                // cast: 200 gives 401, stored as 145.
                rtnadr = (byte)(adr * 2 + 1);
            }
            return rtnadr;
        }

        public string newShortAdr = "255";

        public string strUIShort = "";  // if first combox is null, use it also
        public string clsShortUI()
        {
            string str = "";
            if (bCheckDev == true)
            {
                // Returns the error text at once and leaves byShortAdr unchanged. An empty return
                // means success.
                if (this.dicShortAdr.ContainsKey(this.strUIShort) == false)
                {
                    str = "There are no short address,First,please click 'Find'button to search devices online";
                    return str;
                }
                byte shortadr = TraverseKeys(strUIShort);
                ClassShortAdr.byShortAdr = this.DALISendAdrMode(shortadr);
            }
            else
            {
                ClassShortAdr.byShortAdr = 0xFF;
            }
            return str;
        }

        /// <summary>
        /// Returns the first list value, in list order, equal to the address stored under
        /// strUIShort. Example: dicShortAdr {"A":3}, strUIShort "A", list [1,3] gives 3. Returns
        /// 255 when no value matches or the key is absent.
        /// </summary>
        public int FunAfreshAdr(List<int> lstAdr)
        {
            int iretAdr = 0xFF;     //值255 不用于任何地址
            for (int i = 0; i < lstAdr.Count; i++)
            {
                foreach (KeyValuePair<string, byte> kvp in dicShortAdr)
                {
                    string key = kvp.Key;
                    byte value = kvp.Value;

                    if (value == lstAdr[i] && key == strUIShort)
                    {
                        iretAdr = lstAdr[i];
                        return iretAdr;
                    }
                }
            }
            return iretAdr;
        }

        /// <summary>
        /// After a new short address is written to the selected device, stores it under that key,
        /// points byShortAdr at it and keeps the device selected in the combo.
        /// </summary>
        public void FunAfreshAdr(byte newAdr, ref System.Windows.Forms.ComboBox cbDev)
        {
            // An unknown key leaves the dictionary, byShortAdr and the combo untouched.
            if (!dicShortAdr.ContainsKey(strUIShort))
            {
                return;
            }
            dicShortAdr[strUIShort] = newAdr;
            ClassShortAdr.byShortAdr = this.DALISendAdrMode(newAdr);
            // If strUIShort is not an item, IndexOf gives -1, which clears the selection.
            cbDev.SelectedIndex = cbDev.Items.IndexOf(strUIShort);
        }

        public bool IsNumber(string s)
        {
            if (string.IsNullOrWhiteSpace(s))
            {
                return false;
            }
            // Accepts ASCII digits only, with no sign, point or spaces. "042" passes and "-1"
            // fails. The check above rejects the empty string this pattern would otherwise match.
            Regex regex = new Regex(@"^[0-9]*$");
            return regex.IsMatch(s);
        }

    }
}

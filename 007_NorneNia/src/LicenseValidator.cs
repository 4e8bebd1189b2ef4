/*
 * Builds and checks dash-separated licence keys that pack user counts, a four-flag module string
 * and an expiry day into fixed-width groups, most of them hexadecimal. GenerateLicense multiplies
 * each user count by 13, writes it in hex and left-pads it with random letters G to Z, and
 * ValidateLicense turns those letters back into zeros before dividing by 13 again. A random
 * five-digit module key is written once in decimal and once in hex, and the validator rejects any
 * key whose two copies differ. ValidateLicense returns a semicolon-separated string that
 * IsKeyExpired reads by position, so the field order of that string must stay fixed.
 */
using System;

namespace NorneNia
{
    public sealed class LicenseValidator
    {
        /// <summary>
        /// Required length of the module string passed to GenerateLicense; any other length makes
        /// it return an empty string.
        /// </summary>
        private const int iNumModules = 4;
        private const int iMaxModules = 4;
        #region Static methods
        public static string GetTrialLicense()
        {
            // One full, standard, limited and designer user, no other users, modules "0011" and an
            // expiry 30 days from today; the key character is picked from "TRIAL LICENSE" after
            // uppercasing.
            return GenerateLicense(1, 1, 1, 1, 0, "Trial License", "0011", 30, true);
        }
        /// <summary>
        /// Returns five decimal digits: a four-digit random number plus one check digit that brings
        /// its digit sum up to a multiple of 7, placed in front when iExtraPos is 0 and at the end
        /// otherwise.
        /// </summary>
        private static string GetRandomKey(Random rnd, int iExtraPos)
        {
            int iRandom = rnd.Next(1, 10000); // 0 would never reach four digits below
            // Scales small draws up to four digits, so 7 becomes 7000 and 42 becomes 4200, which
            // lets the loop below index exactly four characters.
            while (iRandom < 1000)
                iRandom *= 10;
            String strInt = iRandom.ToString();

            int iChecksum = 0;
            for (int i = 0; i < 4; i++)
            {
                iChecksum += Int32.Parse(strInt[i].ToString());
            }
            int iExtra = 0;
            // The check digit is the distance to the next multiple of 7, so it is 0 to 6; for 1234
            // the sum is 10, the next multiple is 14 and the extra digit is 4.
            while (iChecksum % 7 != 0)
            {
                iChecksum++;
                iExtra++;
            }
            // With iExtraPos 0, 1234 becomes "41234"; otherwise it becomes "12344". The same
            // iExtraPos digit is written into the key's second character.
            if (iExtraPos == 0)
                strInt = iExtra.ToString() + strInt;
            else
                strInt = strInt + iExtra.ToString();
            return strInt;
        }

        /// <summary>
        /// Returns one character from startingChar up to 19 places after it, so 'G' yields G to Z
        /// and 'A' yields A to T.
        /// </summary>
        private static string GetRandomLetter(Random rnd, char startingChar)
        {
            String strResult = "";
            strResult = ((char)(((short)startingChar) + rnd.Next(20))).ToString();
            // Redraws while the letter is O, so padding letters and the key character never
            // contain an O.
            while (strResult.Equals("O"))
                strResult = ((char)(((short)startingChar) + rnd.Next(20))).ToString();
            return strResult;
        }
        /// <summary>
        /// Turns every character at or above 'G' into '0' so the padded groups parse as hex;
        /// Replace changes all occurrences of that character, so "KMPQD" becomes "0000D".
        /// </summary>
        private static string RemoveHexPlaceholders(string strValue)
        {
            for (int i = 0; i < strValue.Length; i++)
                if (strValue[i] >= 'G') // 'G' and all subsequent ASCII codes are not hex digits
                {
                    strValue = strValue.Replace(strValue[i], '0');
                }
            return strValue;
        }
        /// <summary>
        /// Returns the parsed value, or -13 on a format error and -14 on overflow; callers treat
        /// any negative result as an invalid key.
        /// </summary>
        private static int ConvertFromHex(String value)
        {
            int val = -1;
            try
            {
                val = Int32.Parse(value, System.Globalization.NumberStyles.HexNumber);
            }
            catch (System.FormatException e)
            {
                val = -13;
            }
            catch (System.OverflowException e)
            {
                val = -14;
            }
            return val;
        }

        /// <summary>
        /// Returns 0 for an invalid or expired key, -1 for a key with no expiry, and otherwise the
        /// number of days left.
        /// </summary>
        public static int IsKeyExpired(string strLicense)
        {
            DateTime dtNow = DateTime.Now.Date;
            // Whole-day OLE Automation date number, the same scale GenerateLicense uses when
            // writing the expiry group.
            int iDateJulianDays = (int)dtNow.Date.ToOADate(); // got to convert back to int
            string strResult = ValidateLicense(strLicense);
            if (strResult == "0;") return 0;
            // Field 7 of "1;full;standard;limited;designer;other;modules;expiry;" is the expiry
            // day number.
            int iExpiryDays = Int32.Parse(strResult.Split(new char[] { ';' })[7]);
            if (iExpiryDays == 0) return -1;
            // On the expiry day itself the difference below is 0, so that day reports the same as
            // an expired key; for an expiry of 45000 and today 44990 the result is 10.
            if (iExpiryDays < iDateJulianDays) return 0;
            
            return iExpiryDays - iDateJulianDays;
        }

        //
        // Validates the key, returns '1' plus NumFullUsers, NumStandardUsers,
        // NumLimitedUsers, NumDesignerUsers, NumOtherUsers, Modules and ExpiryDays. Result is a semi-colon separated list in
        // the order given above or '0;' if invalid
        public static string ValidateLicense(string strLicense)
        {
            String strRet = "";
            try
            {
                if ((strLicense == null) || strLicense.Length == 0)
                {
                    return "0;";
                }
                bool bOk = true;
                // With dashes gone the groups sit at fixed offsets: one key character, the
                // position digit, three hex module characters, the five-digit module key in
                // decimal, then five-character hex groups for full, standard and limited users,
                // the module key again, the expiry day, designer users and other users.
                string strNew = strLicense.Replace("-", "");

                // remove leading 'serial number'
                strNew = strNew.Substring(1);

                // remove next char - must be 0 or 1
                int iDemoStatus = -1;
                // This character is the iExtraPos digit that GenerateLicense writes, so only 0 or
                // 1 is accepted.
                if (!Char.IsDigit(strNew[0]))
                { // if not EXPLICTLY TRUE or FALSE then its invalid
                    return "0;";
                }
                else
                {
                    iDemoStatus = Int32.Parse(strNew[0].ToString());
                    if (iDemoStatus != 0 && iDemoStatus != 1)
                    { // if not EXPLICTLY TRUE or FALSE then its invalid
                        return "0;";
                    }
                }
                strNew = strNew.Substring(1);

                // remove next 3 chars - to find modules from hex
                String strTemp = strNew.Substring(0, 3);
                strNew = strNew.Substring(3);
                strTemp = RemoveHexPlaceholders(strTemp);
                int iTemp = ConvertFromHex(strTemp);
                // A negative value means ConvertFromHex failed to parse the group.
                if (iTemp < 0)
                {
                    return "0;";
                }
                // The module flags are the decimal digits of the hex value: "GKB" becomes "00B",
                // which is 11 and is padded to "0011".
                String strModules = iTemp.ToString();
                while (strModules.Length < 4)
                    strModules = "0" + strModules;

                // A value above 9999 has more digits than there are module flags.
                if (strModules.Length > 4)
                    return "0;";
                // next 5 chars - the random module key

                strTemp = strNew.Substring(0, 5);
                int iKeyRand;
                try
                {
                    // This group is read as decimal, unlike the other groups, because
                    // GenerateLicense writes the module key here without converting it to hex.
                    iKeyRand = Int32.Parse(strTemp);
                }
                catch (System.FormatException e)
                {
                    String s = e.Message;
                    return "0;";
                }
                strNew = strNew.Substring(5);

                // remove next 5 digits - this is Num Full Users
                strTemp = strNew.Substring(0, 5);
                strNew = strNew.Substring(5);
                strTemp = RemoveHexPlaceholders(strTemp);
                int iNumFullUsers = ConvertFromHex(strTemp);
                // Full users must be at least one, while the other counts may be zero.
                if (iNumFullUsers <= 0)
                {
                    return "0;";
                }
                // Counts are stored multiplied by 13, so 0x1A (26) decodes to 2 and 0x1B is
                // rejected.
                if ((iNumFullUsers % 13) != 0)
                {
                    iNumFullUsers = -1;
                    return "0;";
                }
                iNumFullUsers /= 13;

                // remove next 5 digits - this is Num Standard users
                String strTemp3 = strNew.Substring(0, 5);
                strNew = strNew.Substring(5);
                strTemp3 = RemoveHexPlaceholders(strTemp3);
                int iNumStandardUsers = ConvertFromHex(strTemp3);
                if (iNumStandardUsers < 0)
                {
                    return "0;";
                }
                if ((iNumStandardUsers % 13) != 0)
                {
                    iNumStandardUsers = -1;
                    return "0;";
                }
                iNumStandardUsers /= 13;

                // remove next 5 digits - this is Num Limited users
                String strTemp2 = strNew.Substring(0, 5);
                strNew = strNew.Substring(5);
                strTemp2 = RemoveHexPlaceholders(strTemp2);
                int iNumLimitedUsers = ConvertFromHex(strTemp2);
                if (iNumLimitedUsers < 0)
                {
                    return "0;";
                }
                if ((iNumLimitedUsers % 13) != 0)
                {
                    iNumLimitedUsers = -1;
                    return "0;";
                }
                iNumLimitedUsers /= 13;

                // The next 5 after this are a 2nd copy of ModuleRand
                strTemp = strNew.Substring(0, 5);
                strNew = strNew.Substring(5);
                strTemp = RemoveHexPlaceholders(strTemp);
                int iCheckModuleValue = ConvertFromHex(strTemp);
                // Both copies must name the same number: decimal 12344 is written as hex 3038,
                // padded to something like "K3038", which reads back as 0x03038, or 12344.
                if (iCheckModuleValue != iKeyRand)
                    return "0;";

                // next 5 digits - the expiry day
                int iExpiryDays = 0;
                // The earlier groups have no such length checks; a short key makes Substring throw
                // there, and the outer catch returns "0;".
                if (strNew.Length < 5)
                {
                    return "0;";
                }
                String strExpiry = strNew.Substring(0, 5);
                strNew = strNew.Substring(5);
                strExpiry = RemoveHexPlaceholders(strExpiry);
                // Zero here means the key never expires; IsKeyExpired turns it into -1.
                iExpiryDays = ConvertFromHex(strExpiry);
                if (iExpiryDays < 0)
                {
                    return "0;";
                }

                int iNumDesignerUsers = 0;
                if (strNew.Length < 5)
                {
                    return "0;";
                }
                String strTempAfterCrappyCode = strNew.Substring(0, 5);
                strNew = strNew.Substring(5);
                strTempAfterCrappyCode = RemoveHexPlaceholders(strTempAfterCrappyCode);
                iNumDesignerUsers = ConvertFromHex(strTempAfterCrappyCode);
                if (iNumDesignerUsers < 0)
                {
                    return "0;";
                }
                if ((iNumDesignerUsers % 13) != 0)
                {
                    iNumDesignerUsers = -1;
                    return "0;";
                }
                iNumDesignerUsers /= 13;

                int iNumOtherUsers = 0;
                if (strNew.Length < 5)
                {
                    return "0;";
                }
                String strTempAfterCrappyCode2 = strNew.Substring(0, 5);
                strNew = strNew.Substring(5);
                strTempAfterCrappyCode2 = RemoveHexPlaceholders(strTempAfterCrappyCode2);
                iNumOtherUsers = ConvertFromHex(strTempAfterCrappyCode2);
                if (iNumOtherUsers < 0)
                {
                    return "0;";
                }
                if ((iNumOtherUsers % 13) != 0)
                {
                    iNumOtherUsers = -1;
                    return "0;";
                }
                iNumOtherUsers /= 13;

                // Have read all the usable data - just do a final check on bOk - then convert to return value
                if (!bOk)
                {
                    strRet = "0;";
                }
                else
                { // now make the string to return
                    // Field order must match what IsKeyExpired indexes; the modules field keeps
                    // its leading zeros because it is the padded string, not a number.
                    strRet = "1;";
                    strRet += iNumFullUsers.ToString();
                    strRet += ";";
                    strRet += iNumStandardUsers.ToString();
                    strRet += ";";
                    strRet += iNumLimitedUsers.ToString();
                    strRet += ";";
                    strRet += iNumDesignerUsers.ToString();
                    strRet += ";";
                    strRet += iNumOtherUsers.ToString();
                    strRet += ";";
                    strRet += strModules;
                    strRet += ";";
                    strRet += iExpiryDays.ToString();
                    strRet += ";";
                }
            }
            catch (System.Exception e)
            {
                String s = e.Message;
                // Any exception during decoding, such as an out-of-range Substring on a short key,
                // makes the key invalid.
                return "0;";
            }
            return strRet;
        }
        //
        // Generates a licence key from the various parameters. 
        public static string GenerateLicense(int iNumFullUsers, int iNumStandardUsers, int iNumLimitedUsers, int iNumDesignerUsers, int iNumOtherUsers, string strCompanyName, string strModules, int iNumDays, bool bExpires)
        {
            // The generator is seeded from the clock's ticks truncated to int, and every padding
            // letter, the module key and the key character come from it.
            Random rnd = new Random((int)(DateTime.Now.Ticks));
            string strResult = "";

            // Bad input returns an empty string instead of a key: full users must be at least one,
            // other counts zero or more, and an expiring key needs a positive day count.
            if (iNumFullUsers <= 0)
                return "";

            if (iNumStandardUsers < 0)
                return "";

            if (iNumLimitedUsers < 0)
                return "";

            if (iNumDesignerUsers < 0)
                return "";

            if (iNumOtherUsers < 0)
                return "";

            if ((bExpires) && (iNumDays <= 0))
                return "";

            if (strModules.Length != iNumModules)
                return "";
            // Counts above 10000 are encoded as 0; 10000 times 13 is 130000, hex 1FBD0, which
            // still fits the five-character group.
            if (iNumFullUsers > 10000)
                iNumFullUsers = 0;

            // One user becomes 13, hex "D", padded with four random letters to something like
            // "KMPQD".
            iNumFullUsers *= 13;

            String strFullUsers = iNumFullUsers.ToString("X");
            while (strFullUsers.Length < 5)
            {
                strFullUsers = GetRandomLetter(rnd, 'G') + strFullUsers;
            }

            if (iNumStandardUsers > 10000)
                iNumStandardUsers = 0;

            iNumStandardUsers *= 13;

            String strStandardUsers = iNumStandardUsers.ToString("X");
            while (strStandardUsers.Length < 5)
            {
                strStandardUsers = GetRandomLetter(rnd, 'G') + strStandardUsers;
            }

            if (iNumLimitedUsers > 10000)
                iNumLimitedUsers = 0;

            iNumLimitedUsers *= 13;

            String strLimitedUsers = iNumLimitedUsers.ToString("X");
            while (strLimitedUsers.Length < 5)
            {
                strLimitedUsers = GetRandomLetter(rnd, 'G') + strLimitedUsers;
            }

            if (iNumDesignerUsers > 10000)
                iNumDesignerUsers = 0;
            iNumDesignerUsers *= 13;

            String strDesignerUsers = iNumDesignerUsers.ToString("X");
            while (strDesignerUsers.Length < 5)
            {
                strDesignerUsers = GetRandomLetter(rnd, 'G') + strDesignerUsers;
            }

            if (iNumOtherUsers > 10000)
                iNumOtherUsers = 0;

            iNumOtherUsers *= 13;

            String strOtherUsers = iNumOtherUsers.ToString("X");
            while (strOtherUsers.Length < 5)
            {
                strOtherUsers = GetRandomLetter(rnd, 'G') + strOtherUsers;
            }
            // now build a group of 5 chars with the random module key in it

            int iExtraPos = rnd.Next(2);
            String strModuleRand = GetRandomKey(rnd, iExtraPos);
            int iModuleRand = Int32.Parse(strModuleRand);
            // Second copy of the module key in hex; the highest possible key, 69999, is hex 1116F,
            // so the group never exceeds five characters.
            String strModuleRandHex = iModuleRand.ToString("X");
            while (strModuleRandHex.Length < 5)
            {
                strModuleRandHex = GetRandomLetter(rnd, 'G') + strModuleRandHex;
            }

            int iCompanyLength = strCompanyName.Length;
            strCompanyName = strCompanyName.ToUpper();
            String strKeyChar = "";
            int iChoice = 0;
            // An empty name is replaced by 26 random letters; rnd.Next(0) returns 0, so the first
            // of them becomes the key character.
            if (iCompanyLength == 0)
            {
                for (int i = 0; i < 26; i++)
                {
                    strCompanyName += GetRandomLetter(rnd, 'A');
                }
            }
            String strRepChar = GetRandomLetter(rnd, 'A');
            // Every O in the name is replaced by one random letter from A to T, the same letter
            // for each occurrence.
            strCompanyName = strCompanyName.Replace("O", strRepChar);
            iChoice = rnd.Next(iCompanyLength);
            strKeyChar = strCompanyName[iChoice].ToString();
            // Spaces and punctuation in the name are swapped for a random letter, so the key
            // character is always a letter or digit.
            if (!Char.IsLetterOrDigit(strKeyChar[0]))
            {
                strKeyChar = GetRandomLetter(rnd, 'A');
            }

            strResult = strKeyChar;
            strResult += iExtraPos.ToString();

            int iModule = 0;
            int iTestPos = 0;
            // now conver modules to number
            for (int i = strModules.Length - 1; i >= 0; i--)
            {
                // Walking from the right, each '1' adds the power of ten for its position, so
                // "0011" gives 1 + 10 = 11 and "1000" gives 1000; any character other than '1'
                // counts as 0.
                if (strModules[i] == '1')
                {
                    if (iTestPos == 0)
                    {
                        iModule += 1;
                    }
                    else
                    {
                        iModule += (Convert.ToInt32(Math.Pow(10, (double)iTestPos)));
                    }
                }
                iTestPos++;
            }
            String strModule = iModule.ToString("X");
            // The largest value, 1111, is hex 457, so three characters always hold it; shorter
            // values get random letters in front, e.g. "B" becomes "GKB".
            while (strModule.Length < 3)
                strModule = GetRandomLetter(rnd, 'G') + strModule;

            strResult += strModule; // this has to be the FIRST char after the error check

            strResult += "-"; // now add the unlimited license # to the result

            strResult += strModuleRand;
            strResult += "-";
            strResult += strFullUsers;
            strResult += "-";
            strResult += strStandardUsers;
            strResult += "-";
            strResult += strLimitedUsers;
            strResult += "-";
            strResult += strModuleRandHex;
            strResult += "-";

            // now write the days if required

            DateTime dtNow = DateTime.Now.Date;
            // Today's day number plus iNumDays gives the expiry day, and a non-expiring key writes
            // 0, which the validator reads as no expiry.
            int iDateJulianDays = (int)dtNow.Date.ToOADate(); // got to convert back to int
            if (bExpires)
                iDateJulianDays += iNumDays;
            else
                iDateJulianDays = 0;
            String strExpiry = iDateJulianDays.ToString("X");
            while (strExpiry.Length < 5)
            {
                strExpiry = GetRandomLetter(rnd, 'G') + strExpiry;
            }

            strResult += strExpiry;

            strResult += "-";

            // Designer and other users come after the expiry group, which is the order in which
            // ValidateLicense reads them.
            strResult += strDesignerUsers;

            strResult += "-";  // separate the two new pars with a dash, just to make it clearer to decode

            strResult += strOtherUsers;

            return strResult;
        }
        #endregion
    }
}

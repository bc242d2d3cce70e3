/*
 * Turns patent document numbers written as country code, digits and kind code joined by periods,
 * such as "JP.2019123456.A", into Japanese-language citation strings with full-width digits. An
 * Inpadoc instance stores three raw numbers: application, publication and registration. Each
 * read-only jp property splits its stored number with the same anchored regular expression and
 * passes the three parts to the matching conversion method. Each conversion method widens the
 * digits, picks a template by a nested switch on country and then kind, and returns the input
 * rejoined with periods when no case applies. The conversion methods read no instance state, so
 * callers can also use them directly with parts they have already split.
 */
using Microsoft.VisualBasic;
using Newtonsoft.Json;
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace FileWrapper
{
    /// <summary>
    /// Implements IDisposable through the flag pattern below, but holds nothing that needs
    /// releasing. Disposal changes no observable behaviour, and every property and method still
    /// works after Dispose.
    /// </summary>
    public class Inpadoc : IDisposable
    {
        #region Properties
        /// <summary>
        /// Set by the first Dispose(bool) call so later calls do nothing further; no other member
        /// reads it.
        /// </summary>
        private bool disposedValue;

        /// <summary>
        /// Raw application number in country.number.kind form, for example "JP.2019123456.A". It
        /// starts empty, and the public setter stores whatever it is given without checking the
        /// format.
        /// </summary>
        private string _m_applicationNumber { get; set; } = string.Empty;
        /// <summary>
        /// 出願番号
        /// </summary>
        public string m_applicationNumber
        {
            get { return this._m_applicationNumber; }
            set { this._m_applicationNumber = value; }
        }

        /// <summary>
        /// Raw publication number in the same period-separated form; only m_jpPublicationNumber
        /// interprets it.
        /// </summary>
        private string _m_publicationNumber { get; set; } = string.Empty;
        /// <summary>
        /// 公開番号
        /// </summary>
        public string m_publicationNumber
        {
            get { return this._m_publicationNumber; }
            set { this._m_publicationNumber = value; }
        }

        /// <summary>
        /// Raw registration number in the same period-separated form; only m_jpRegistrationNumber
        /// interprets it.
        /// </summary>
        private string _m_registrationNumber { get; set; } = string.Empty;
        /// <summary>
        /// 公報番号
        /// </summary>
        public string m_registrationNumber
        {
            get { return this._m_registrationNumber; }
            set { this._m_registrationNumber = value; }
        }

        /// <summary>
        /// 日本語での出願番号表記
        /// </summary>
        public string m_jpApplicationNumber
        {
            // Computed on every read and never cached, so a new value assigned to
            // m_applicationNumber shows up on the next read. Empty input gives empty output, a
            // three-part match goes to inpadocApp2jp, and anything else comes back as stored.
            get
            {
                // The empty check reads Length, so a stored null throws NullReferenceException
                // here instead of returning a value.
                if (this._m_applicationNumber.Length == 0) { return string.Empty; }

                // The ^ and $ anchors and both literal periods mean the whole string must match or
                // nothing does. Country and kind may be letters or digits, but the number part
                // must be digits only, so "JP.2019-123456.A" fails and is returned unchanged. The
                // pattern accepts lowercase, but the conversion switches compare case-sensitively,
                // so "jp.2019123456.a" matches here yet ends in the period-joined fallback.
                var regex = new Regex(@"^(?<country>[A-Za-z0-9]+)\.(?<number>[0-9]+)\.(?<kind>[A-Za-z0-9]+)$", RegexOptions.Compiled);
                var match = regex.Match(this._m_applicationNumber);
                if (match.Success)
                {
                    var szCountry = match.Groups["country"].Value;
                    var szNumber = match.Groups["number"].Value;
                    var szKind = match.Groups["kind"].Value;
                    // Example: "JP.2019123456.A" splits into country "JP", number "2019123456" and
                    // kind "A", which inpadocApp2jp turns into 特願２０１９－１２３４５６.
                    return inpadocApp2jp(szCountry, szNumber, szKind);
                }
                else
                {
                    // Text that does not fit the three-part pattern, such as a number already
                    // written in Japanese, passes through untouched and is never sent to a
                    // conversion method.
                    return this._m_applicationNumber;
                }
            }
        }

        /// <summary>
        /// 日本語での公開番号表記
        /// </summary>
        public string m_jpPublicationNumber
        {
            // Follows the same parse-and-dispatch steps as m_jpApplicationNumber but routes the
            // parts to inpadocPub2jp, whose templates end in 号.
            get
            {
                if (this._m_publicationNumber.Length == 0) { return string.Empty; }

                var regex = new Regex(@"^(?<country>[A-Za-z0-9]+)\.(?<number>[0-9]+)\.(?<kind>[A-Za-z0-9]+)$", RegexOptions.Compiled);
                var match = regex.Match(this._m_publicationNumber);
                if (match.Success)
                {
                    var szCountry = match.Groups["country"].Value;
                    var szNumber = match.Groups["number"].Value;
                    var szKind = match.Groups["kind"].Value;
                    // Example: "JP.2020012345.A" becomes 特開２０２０－０１２３４５号 through inpadocPub2jp.
                    return inpadocPub2jp(szCountry, szNumber, szKind);
                }
                else
                {
                    return this._m_publicationNumber;
                }

            }
        }

        /// <summary>
        /// 日本語での公報番号表記
        /// </summary>
        public string m_jpRegistrationNumber
        {
            // Follows the same parse-and-dispatch steps again, this time routing the parts to
            // inpadocReg2jp.
            get
            {
                if (this._m_registrationNumber.Length == 0) { return string.Empty; }

                var regex = new Regex(@"^(?<country>[A-Za-z0-9]+)\.(?<number>[0-9]+)\.(?<kind>[A-Za-z0-9]+)$", RegexOptions.Compiled);
                var match = regex.Match(this._m_registrationNumber);
                if (match.Success)
                {
                    var szCountry = match.Groups["country"].Value;
                    var szNumber = match.Groups["number"].Value;
                    var szKind = match.Groups["kind"].Value;
                    // Example: "JP.6543210.B2" becomes 特許第６５４３２１０号. Registration templates mostly
                    // show the number whole, without the year split the other conversions use.
                    return inpadocReg2jp(szCountry, szNumber, szKind);
                }
                else
                {
                    return this._m_registrationNumber;
                }
            }
        }

        #endregion Properties

        #region Constractors
        /// <summary>
        /// Resets all three numbers to empty, so every jp property returns an empty string until a
        /// number is assigned.
        /// </summary>
        public Inpadoc()
        {
            this._m_applicationNumber = string.Empty;
            this._m_publicationNumber = string.Empty;
            this._m_registrationNumber = string.Empty;
        }
        #endregion Constractors

        /// <summary>
        /// 出願番号表記を日本語form変換する
        /// </summary>
        /// <param name="szCountry"></param>
        /// <param name="szNumber"></param>
        /// <param name="szKind"></param>
        /// <returns></returns>
        public string inpadocApp2jp(string szCountry, string szNumber, string szKind)
        {
            // StrConv with VbStrConv.Wide maps each half-width digit to its full-width form one
            // character for one. Positions in the widened string therefore line up with the
            // original digits, and Substring(0, 4) takes the first four of them.
            var strConvNum = Strings.StrConv(szNumber, VbStrConv.Wide);
            // The widened country code is used only by the PCT templates, which place it between
            // the PCT prefix and the four-digit year.
            var strConvCountry = Strings.StrConv(szCountry, VbStrConv.Wide);
            // Country codes are compared exactly and case-sensitively. A country not listed here,
            // or a listed country with an unlisted kind, breaks out of both switches and reaches
            // the period-joined return at the end of the method.
            switch (szCountry)
            {
                case "JP":
                    switch (szKind)
                    {
                        // Kind W produces the PCT form, split after the fourth digit with a
                        // full-width slash: "JP.2019012345.W" gives ＰＣＴ／ＪＰ２０１９／０１２３４５. Every split
                        // branch needs at least four digits. A shorter number makes Substring
                        // throw ArgumentOutOfRangeException, and the exception propagates out of
                        // the jp property.
                        case "W":
                            return "ＰＣＴ／" + strConvCountry + strConvNum.Substring(0, 4) + "／" + strConvNum.Substring(4);
                        case "A":
                            // Japanese applications use a full-width hyphen instead of a slash:
                            // "JP.2019123456.A" gives 特願２０１９－１２３４５６.
                            return "特願" + strConvNum.Substring(0, 4) + "－" + strConvNum.Substring(4);
                        default:
                            break;
                    };
                    break;
                // For US, kinds A, A1 and T share one application template, split with a slash; W
                // still produces the PCT form.
                case "US":
                    switch (szKind)
                    {
                        case "W":
                            return "ＰＣＴ／" + strConvCountry + strConvNum.Substring(0, 4) + "／" + strConvNum.Substring(4);
                        case "A":
                        case "A1":
                        case "T":
                            return "米国特許出願" + strConvNum.Substring(0, 4) + "／" + strConvNum.Substring(4);
                        default:
                            break;
                    };
                    break;
                // EP has no W case and shows the number unsplit. EP kind W therefore returns the
                // period-joined input, and no four-digit minimum applies to this branch.
                case "EP":
                    switch (szKind)
                    {
                        case "A":
                        case "A1":
                        case "T":
                            return "欧州特許出願" + strConvNum;
                        default:
                            break;
                    };
                    break;
                case "GB":
                    switch (szKind)
                    {
                        case "W":
                            return "ＰＣＴ／" + strConvCountry + strConvNum.Substring(0, 4) + "／" + strConvNum.Substring(4);
                        case "A":
                        case "T":
                        case "D0":
                            return "英国特許出願" + strConvNum.Substring(0, 4) + "／" + strConvNum.Substring(4);
                        default:
                            break;
                    };
                    break;
                case "FR":
                    switch (szKind)
                    {
                        case "W":
                            return "ＰＣＴ／" + strConvCountry + strConvNum.Substring(0, 4) + "／" + strConvNum.Substring(4);
                        case "A":
                        case "A1":
                        case "T":
                            return "仏国特許出願" + strConvNum.Substring(0, 4) + "／" + strConvNum.Substring(4);
                        default:
                            break;
                    };
                    break;
                case "CN":
                    switch (szKind)
                    {
                        case "W":
                            return "ＰＣＴ／" + strConvCountry + strConvNum.Substring(0, 4) + "／" + strConvNum.Substring(4);
                        case "A":
                        case "A1":
                        case "T":
                            return "中国特許出願" + strConvNum.Substring(0, 4) + "／" + strConvNum.Substring(4);
                        default:
                            break;
                    };
                    break;
                // KR splits with a full-width hyphen, like JP, rather than the slash most other
                // countries use.
                case "KR":
                    switch (szKind)
                    {
                        case "W":
                            return "ＰＣＴ／" + strConvCountry + strConvNum.Substring(0, 4) + "／" + strConvNum.Substring(4);
                        case "A":
                        case "A1":
                        case "T":
                            return "韓国特許出願" + strConvNum.Substring(0, 4) + "－" + strConvNum.Substring(4);
                        default:
                            break;
                    };
                    break;
                case "CH":
                    switch (szKind)
                    {
                        case "W":
                            return "ＰＣＴ／" + strConvCountry + strConvNum.Substring(0, 4) + "／" + strConvNum.Substring(4);
                        case "A":
                        case "A1":
                        case "T":
                            return "スイス国特許出願" + strConvNum.Substring(0, 4) + "／" + strConvNum.Substring(4);
                        default:
                            break;
                    };
                    break;
                // TW lists no W kind, so a TW number with kind W reaches the period-joined return.
                case "TW":
                    switch (szKind)
                    {
                        case "A":
                        case "A1":
                        case "T":
                            return "台湾特許出願" + strConvNum.Substring(0, 4) + "－" + strConvNum.Substring(4);
                        default:
                            break;
                    };
                    break;
                case "AU":
                    switch (szKind)
                    {
                        case "W":
                            return "ＰＣＴ／" + strConvCountry + strConvNum.Substring(0, 4) + "／" + strConvNum.Substring(4);
                        case "A":
                        case "A1":
                        case "T":
                            return "豪国特許出願" + strConvNum.Substring(0, 4) + "／" + strConvNum.Substring(4);
                        default:
                            break;
                    };
                    break;
                // From CA down to PL, the national templates show the number whole, while kind W
                // still uses the split PCT form and so still needs four digits.
                case "CA":
                    switch (szKind)
                    {
                        case "W":
                            return "ＰＣＴ／" + strConvCountry + strConvNum.Substring(0, 4) + "／" + strConvNum.Substring(4);
                        case "A":
                        case "A1":
                        case "T":
                            return "カナダ国特許出願" + strConvNum;
                        default:
                            break;
                    };
                    break;
                case "NL":
                    switch (szKind)
                    {
                        case "W":
                            return "ＰＣＴ／" + strConvCountry + strConvNum.Substring(0, 4) + "／" + strConvNum.Substring(4);
                        case "A":
                        case "A1":
                        case "T":
                            return "蘭国特許出願" + strConvNum;
                        default:
                            break;
                    };
                    break;
                case "DK":
                    switch (szKind)
                    {
                        case "W":
                            return "ＰＣＴ／" + strConvCountry + strConvNum.Substring(0, 4) + "／" + strConvNum.Substring(4);
                        case "A":
                        case "A1":
                        case "T":
                            return "デンマーク国特許出願" + strConvNum;
                        default:
                            break;
                    };
                    break;
                case "SE":
                    switch (szKind)
                    {
                        case "W":
                            return "ＰＣＴ／" + strConvCountry + strConvNum.Substring(0, 4) + "／" + strConvNum.Substring(4);
                        case "A":
                        case "A1":
                        case "T":
                            return "スウェーデン国特許出願" + strConvNum;
                        default:
                            break;
                    };
                    break;
                case "FI":
                    switch (szKind)
                    {
                        case "W":
                            return "ＰＣＴ／" + strConvCountry + strConvNum.Substring(0, 4) + "／" + strConvNum.Substring(4);
                        case "A":
                        case "A1":
                        case "T":
                            return "フィンランド国特許出願" + strConvNum;
                        default:
                            break;
                    };
                    break;
                case "CZ":
                    switch (szKind)
                    {
                        case "W":
                            return "ＰＣＴ／" + strConvCountry + strConvNum.Substring(0, 4) + "／" + strConvNum.Substring(4);
                        case "A":
                        case "A1":
                        case "T":
                            return "チェコ国特許出願" + strConvNum;
                        default:
                            break;
                    };
                    break;
                case "SU":
                    switch (szKind)
                    {
                        case "W":
                            return "ＰＣＴ／" + strConvCountry + strConvNum.Substring(0, 4) + "／" + strConvNum.Substring(4);
                        case "A":
                        case "A1":
                        case "T":
                            return "ソ連国特許出願" + strConvNum;
                        default:
                            break;
                    };
                    break;
                case "RU":
                    switch (szKind)
                    {
                        case "W":
                            return "ＰＣＴ／" + strConvCountry + strConvNum.Substring(0, 4) + "／" + strConvNum.Substring(4);
                        case "A":
                        case "A1":
                        case "T":
                            return "ロシア国特許出願" + strConvNum;
                        default:
                            break;
                    };
                    break;
                case "BE":
                    switch (szKind)
                    {
                        case "W":
                            return "ＰＣＴ／" + strConvCountry + strConvNum.Substring(0, 4) + "／" + strConvNum.Substring(4);
                        case "A":
                        case "A1":
                        case "T":
                            return "ベルギー国特許出願" + strConvNum;
                        default:
                            break;
                    };
                    break;
                // ES is the only country in this method that separates utility-model kinds (U4, U,
                // Y) from patent kinds, choosing a different label by kind code. D0 is also
                // treated as a patent application here.
                case "ES":
                    switch (szKind)
                    {
                        case "W":
                            return "ＰＣＴ／" + strConvCountry + strConvNum.Substring(0, 4) + "／" + strConvNum.Substring(4);
                        case "A1":
                        case "D0":
                        case "A":
                        case "T":
                            return "スペイン国特許出願" + strConvNum;
                        case "U4":
                        case "U":
                        case "Y":
                            return "スペイン国実用新案出願" + strConvNum;
                        default:
                            break;
                    };
                    break;
                // This inner switch has no default label, but an unlisted PL kind still leaves it
                // through the break below and reaches the period-joined return.
                case "PL":
                    switch (szKind)
                    {
                        case "W":
                            return "ＰＣＴ／" + strConvCountry + strConvNum.Substring(0, 4) + "／" + strConvNum.Substring(4);
                        case "A":
                        case "A1":
                        case "T":
                            return "ポーランド国特許出願" + strConvNum;
                    };
                    break;
            }
            // The parts are rejoined in their original half-width form. When the call comes from a
            // jp property, the parts came from a full anchored match, so the result equals the
            // stored string exactly. Example: "DE.102019000001.A1" has no DE case here and comes
            // back unchanged.
            return szCountry + "." + szNumber + "." + szKind;
        }
        /// <summary>
        /// 公開番号表記を日本語form変換する
        /// </summary>
        /// <param name="szCountry"></param>
        /// <param name="szNumber"></param>
        /// <param name="szKind"></param>
        /// <returns></returns>
        public string inpadocPub2jp(string szCountry, string szNumber, string szKind)
        {
            // Only the number is widened. No template here embeds the country code, because the
            // country appears in each label.
            var strConvNum = Strings.StrConv(szNumber, VbStrConv.Wide);
            switch (szCountry)
            {
                // For JP, kinds A, T or T1, U, Y1 and B each select a different prefix. All five
                // split the number into year and serial with a full-width hyphen and end with 号,
                // so each needs at least four digits.
                case "JP":
                    switch (szKind)
                    {
                        case "A":
                            // Example: "JP.2020012345.A" gives 特開２０２０－０１２３４５号.
                            return ("特開" + strConvNum.Substring(0, 4) + "－" + strConvNum.Substring(4) + "号");
                        case "T":
                        case "T1":
                            return ("特表" + strConvNum.Substring(0, 4) + "－" + strConvNum.Substring(4) + "号");
                        case "U":
                            return ("実開" + strConvNum.Substring(0, 4) + "－" + strConvNum.Substring(4) + "号");
                        case "Y1":
                            return ("実公" + strConvNum.Substring(0, 4) + "－" + strConvNum.Substring(4) + "号");
                        case "B":
                            return ("特公" + strConvNum.Substring(0, 4) + "－" + strConvNum.Substring(4) + "号");
                        default:
                            break;
                    }; break;
                // WO handles only kind A1: "WO.2021123456.A1" gives 国際公開第２０２１／１２３４５６号. Any other
                // WO kind returns the period-joined input.
                case "WO":
                    switch (szKind)
                    {
                        case "A1":
                            return ("国際公開第" + strConvNum.Substring(0, 4) + "／" + strConvNum.Substring(4) + "号");
                        default:
                            break;
                    }; break;
                // US kinds A1, A2 and A9 split after the fourth digit with a slash. P1 keeps the
                // number whole and so has no minimum length.
                case "US":
                    switch (szKind)
                    {
                        case "A1":
                        case "A2":
                        case "A9":
                            return ("米国特許出願公開第" + strConvNum.Substring(0, 4) + "／" + strConvNum.Substring(4) + "号");
                        case "P1":
                            return ("米国植物特許出願公開第" + strConvNum + "号");
                        default:
                            break;
                    };
                    break;
                // EP lists many A and T kinds, all sharing one label with the number unsplit; B
                // kinds are left to inpadocReg2jp and fall back here.
                case "EP":
                    switch (szKind)
                    {
                        case "A":
                        case "A1":
                        case "T1":
                        case "A2":
                        case "A3":
                        case "T3":
                        case "A4":
                        case "T4":
                        case "A8":
                        case "A9":
                        case "T5":
                            return ("欧州特許出願公開第" + strConvNum + "号");
                        default:
                            break;
                    };
                    break;
                // DE separates by kind: the A and T kinds get the publication label, the B kinds
                // the 公告 label, and U the utility-model label.
                case "DE":
                    switch (szKind)
                    {
                        case "A1":
                        case "T1":
                        case "A2":
                        case "T3":
                        case "T4":
                        case "T5":
                        case "A":
                            return ("独国特許出願公開第" + strConvNum + "号");
                        case "B1":
                        case "B2":
                        case "B":
                            return ("独国特許出願公告第" + strConvNum + "号");
                        case "U":
                            return ("独国実用新案公開第" + strConvNum + "号");
                        default:
                            break;
                    };
                    break;
                case "GB":
                    switch (szKind)
                    {
                        case "A":
                        case "A1":
                        case "T1":
                        case "A8":
                        case "A9":
                        case "T3":
                        case "T4":
                        case "T5":
                            return ("英国特許出願公開第" + strConvNum + "号");
                        default:
                            break;
                    };
                    break;
                // FR chooses by kind A1 to A4 among patent, addition, utility certificate, and
                // addition-to-utility-certificate labels. A plain A has no case here and falls
                // back.
                case "FR":
                    switch (szKind)
                    {
                        case "A1":
                            return ("仏国特許出願公開第" + strConvNum + "号");
                        case "A2":
                            return ("仏国追加特許出願公開第" + strConvNum + "号");
                        case "A3":
                            return ("仏国実用新案証公開第" + strConvNum + "号");
                        case "A4":
                            return ("仏国追加実用新案証公開第" + strConvNum + "号");
                        default:
                            break;
                    }; break;
                // CN kinds A, B and U give three different labels, all with the number whole.
                case "CN":
                    switch (szKind)
                    {
                        case "A":
                            return ("中国特許出願公開第" + strConvNum + "号");
                        case "B":
                            return ("中国特許出願公告第" + strConvNum + "号");
                        case "U":
                            return ("中国実用新案公告第" + strConvNum + "号");
                        default:
                            break;
                    }; break;
                // KR publications split after four digits with a full-width hyphen, so both kinds
                // need at least four digits.
                case "KR":
                    switch (szKind)
                    {
                        case "A":
                            return ("韓国公開特許第" + strConvNum.Substring(0, 4) + "－" + strConvNum.Substring(4) + "号");
                        case "U":
                            return ("韓国公開実用新案第" + strConvNum.Substring(0, 4) + "－" + strConvNum.Substring(4) + "号");
                        default:
                            break;
                    }; break;
                // CH lists only A3 and A4. The A4 label matches the one inpadocReg2jp returns for
                // CH A4, so that kind reads the same through either property.
                case "CH":
                    switch (szKind)
                    {
                        case "A3":
                            return ("スイス国特許出願公開第" + strConvNum + "号");
                        case "A4":
                            return ("スイス国特許出願公告第" + strConvNum + "号");
                        default:
                            break;
                    }; break;
                case "TW":
                    switch (szKind)
                    {
                        case "A":
                        case "A1":
                        case "T1":
                        case "T3":
                        case "T4":
                        case "T5":
                            return ("台湾特許出願公開第" + strConvNum + "号");
                        default:
                            break;
                    }; break;
                // AU splits after four digits with a slash, both for the publication kinds and for
                // B2. inpadocReg2jp gives the same label and split for AU B2.
                case "AU":
                    switch (szKind)
                    {
                        case "A":
                        case "A1":
                        case "T1":
                        case "T3":
                        case "T4":
                        case "T5":
                            return ("豪国特許出願公開第" + strConvNum.Substring(0, 4) + "／" + strConvNum.Substring(4) + "号");
                        case "B2":
                            return ("豪国特許出願公告第" + strConvNum.Substring(0, 4) + "／" + strConvNum.Substring(4) + "号");
                        default:
                            break;
                    }; break;
                case "CA":
                    switch (szKind)
                    {
                        case "A":
                        case "A1":
                        case "T1":
                        case "T3":
                        case "T4":
                        case "T5":
                            return ("カナダ国特許出願公開第" + strConvNum + "号");
                        default:
                            break;
                    }; break;
                case "NL":
                    switch (szKind)
                    {
                        case "A":
                        case "A1":
                        case "T1":
                        case "T3":
                        case "T4":
                        case "T5":
                            return ("蘭国特許出願公開第" + strConvNum + "号");
                        default:
                            break;
                    }; break;
                case "DK":
                    switch (szKind)
                    {
                        case "A":
                        case "A1":
                        case "T1":
                        case "T3":
                        case "T4":
                        case "T5":
                            return ("デンマーク国特許出願公開第" + strConvNum + "号");
                        default:
                            break;
                    }; break;
                case "SE":
                    switch (szKind)
                    {
                        case "A":
                        case "A1":
                        case "T1":
                        case "T3":
                        case "T4":
                        case "T5":
                            return ("スウェーデン国特許出願公開第" + strConvNum + "号");
                        default:
                            break;
                    }; break;
                case "FI":
                    switch (szKind)
                    {
                        case "A":
                        case "A1":
                        case "T1":
                        case "T3":
                        case "T4":
                        case "T5":
                            return ("フィンランド国特許出願公開第" + strConvNum + "号");
                        default:
                            break;
                    }; break;
                case "CZ":
                    switch (szKind)
                    {
                        case "A":
                        case "A1":
                        case "T1":
                        case "T3":
                        case "T4":
                        case "T5":
                            return ("チェコ国特許出願公開第" + strConvNum + "号");
                        default:
                            break;
                    }; break;
                case "SU":
                    switch (szKind)
                    {
                        case "A":
                        case "A1":
                        case "T1":
                        case "T3":
                        case "T4":
                        case "T5":
                            return ("ソ連国特許出願公開第" + strConvNum + "号");
                        default:
                            break;
                    }; break;
                // RU also counts C2 as a publication here, while inpadocReg2jp maps RU C2 to a
                // patent label. The same stored value therefore reads differently through
                // m_jpPublicationNumber and m_jpRegistrationNumber.
                case "RU":
                    switch (szKind)
                    {
                        case "A":
                        case "A1":
                        case "T1":
                        case "C2":
                        case "T3":
                        case "T4":
                        case "T5":
                            return ("ロシア国特許出願公開第" + strConvNum + "号");
                        default:
                            break;
                    }; break;
                case "BE":
                    switch (szKind)
                    {
                        case "A":
                        case "A1":
                        case "T1":
                        case "T3":
                        case "T4":
                        case "T5":
                            return ("ベルギー国特許出願公開第" + strConvNum + "号");
                        default:
                            break;
                    }; break;
                // ES again separates patent kinds from utility-model kinds, and includes R among
                // the patent publication kinds.
                case "ES":
                    switch (szKind)
                    {
                        case "A1":
                        case "T1":
                        case "A2":
                        case "A3":
                        case "T3":
                        case "T4":
                        case "T5":
                        case "A":
                        case "R":
                            return ("スペイン国特許出願公開第" + strConvNum + "号");
                        case "U4":
                        case "Y4":
                        case "U":
                        case "Y":
                            return ("スペイン国実用新案出願公開第" + strConvNum + "号");
                        default:
                            break;
                    }; break;
                case "PL":
                    switch (szKind)
                    {
                        case "A":
                        case "A1":
                        case "T1":
                        case "A2":
                        case "A3":
                        case "T3":
                        case "T4":
                        case "T5":
                            return ("ポーランド国特許出願公開第" + strConvNum + "号");
                        default:
                            break;
                    }; break;
            }
            // Uses the same period-joined return as inpadocApp2jp. Countries with no case here,
            // such as DD, and unlisted kinds come back exactly as they went in.
            return szCountry + "." + szNumber + "." + szKind;
        }
        /// <summary>
        /// 公報番号表記を日本語form変換する
        /// </summary>
        /// <param name="szCountry"></param>
        /// <param name="szNumber"></param>
        /// <param name="szKind"></param>
        /// <returns></returns>
        public string inpadocReg2jp(string szCountry, string szNumber, string szKind)
        {
            // Only the number is widened. Most registration templates show it whole; the KR and AU
            // branches are the ones that split it.
            var strConvNum = Strings.StrConv(szNumber, VbStrConv.Wide);
            switch (szCountry)
            {
                // For JP, B gives the 公告特許 label, B1, B2 and C give the patent label, and Y1 and
                // Y2 give two different utility-model labels. None of these split the number.
                case "JP":
                    switch (szKind)
                    {
                        case "B":
                            return ("公告特許第" + strConvNum + "号");
                        case "B1":
                        case "B2":
                        case "C":
                            return ("特許第" + strConvNum + "号");
                        case "Y1":
                            return ("公告実用新案第" + strConvNum + "号");
                        case "Y2":
                            return ("登録実用新案第" + strConvNum + "号");
                        default:
                            break;
                    }; break;
                // US groups its kinds into patents, reissues, defensive publications, plant
                // patents and designs, with one label per group. Through m_jpRegistrationNumber
                // this branch is reached only when the number part is all digits, because the
                // pattern rejects letters there.
                case "US":
                    switch (szKind)
                    {
                        case "B1":
                        case "B2":
                        case "C1":
                        case "C2":
                        case "A":
                            return ("米国特許第" + strConvNum + "号");
                        case "E1":
                        case "F1":
                        case "H1":
                        case "E":
                        case "H":
                            return ("米国再発行特許発明第" + strConvNum + "号");
                        case "I4":
                            return ("米国防衛出願第" + strConvNum + "号");
                        case "P2":
                        case "P3":
                        case "P":
                            return ("米国植物特許発明第" + strConvNum + "号");
                        case "S1":
                        case "S":
                            return ("米国意匠特許発明第" + strConvNum + "号");
                        default:
                            break;
                    }; break;
                case "EP":
                    switch (szKind)
                    {
                        case "B1":
                        case "B2":
                        case "B8":
                        case "B9":
                            return ("欧州特許第" + strConvNum + "号");
                        default:
                            break;
                    }; break;
                // DE maps B, B1 and B2 to the 公告 label, a wide set of C kinds and later B kinds to
                // the granted-patent label, and U1 and U to utility models.
                case "DE":
                    switch (szKind)
                    {
                        case "B1":
                        case "B2":
                        case "B":
                            return ("独国公告特許第" + strConvNum + "号");
                        case "C1":
                        case "C2":
                        case "B3":
                        case "C3":
                        case "B4":
                        case "B8":
                        case "C8":
                        case "B9":
                        case "C9":
                        case "C5":
                            return ("独国特許発明第" + strConvNum + "号");
                        case "U1":
                        case "U":
                            return ("独国実用新案第" + strConvNum + "号");
                        default: break;
                    }; break;
                // DD is handled only in this method, and only for kind A1. inpadocApp2jp and
                // inpadocPub2jp have no DD case and return DD numbers unchanged.
                case "DD":
                    switch (szKind)
                    {
                        case "A1":
                            return ("旧東ドイツ国経済特許第" + strConvNum + "号");
                        default:
                            break;
                    }; break;
                case "GB":
                    switch (szKind)
                    {
                        case "B":
                        case "B8":
                            return ("英国特許第" + strConvNum + "号");
                        case "C":
                            return ("英国特許改訂第" + strConvNum + "号");
                        default:
                            break;
                    }; break;
                // FR has the widest kind list in this method, including M, which has its own
                // medicine-patent label.
                case "FR":
                    switch (szKind)
                    {
                        case "A5":
                        case "B1":
                        case "A":
                        case "B":
                            return ("仏国特許発明第" + strConvNum + "号");
                        case "B2":
                            return ("仏国追加特許発明第" + strConvNum + "号");
                        case "A7":
                        case "B3":
                            return ("仏国実用新案証特許発明第" + strConvNum + "号");
                        case "B4":
                            return ("仏国追加実用新案証特許第" + strConvNum + "号");
                        case "M":
                            return ("仏国医薬特別特許第" + strConvNum + "号");
                        default:
                            break;
                    }; break;
                case "CN":
                    switch (szKind)
                    {
                        case "B":
                        case "C":
                            return ("中国特許第" + strConvNum + "号");
                        case "Y":
                        case "U":
                            return ("中国実用新案第" + strConvNum + "号");
                        default:
                            break;
                    }; break;
                // For KR kinds B1 and Y1, the layout is chosen by number length. The length check
                // runs before any Substring call, so short numbers cannot throw in these two
                // cases.
                case "KR":
                    switch (szKind)
                    {
                        case "B1":
                            // The widened length equals the digit count. "KR.10201234567.B1" has
                            // 11 digits and gives 韓国特許第１０２０－１２３４５６７号. "KR.1234567.B1" has 7 digits
                            // and takes the unsplit label, 韓国登録特許第１２３４５６７号.
                            if (strConvNum.Length == 11)
                                return ("韓国特許第" + strConvNum.Substring(0, 4) + "－" + strConvNum.Substring(4) + "号");
                            else
                                return ("韓国登録特許第" + strConvNum + "号");
                        case "Y1":
                            if (strConvNum.Length == 11)
                                return ("韓国実用新案第" + strConvNum.Substring(0, 4) + "－" + strConvNum.Substring(4) + "号");
                            else
                                return ("韓国登録実用新案第" + strConvNum + "号");
                        default:
                            break;
                    }; break;
                case "CH":
                    switch (szKind)
                    {
                        case "A":
                        case "A5":
                        case "B":
                        case "B5":
                            return ("スイス国特許発明第" + strConvNum + "号");
                        case "A4":
                            return ("スイス国特許出願公告第" + strConvNum + "号");
                        default:
                            break;
                    }; break;
                case "TW":
                    switch (szKind)
                    {
                        case "B":
                            return ("台湾特許第" + strConvNum + "号");
                        default:
                            break;
                    }; break;
                // AU B2 splits after four digits with a slash without any length check, so it
                // needs at least four digits.
                case "AU":
                    switch (szKind)
                    {
                        case "B2":
                            return ("豪国特許出願公告第" + strConvNum.Substring(0, 4) + "／" + strConvNum.Substring(4) + "号");
                        default:
                            break;
                    }; break;
                case "CA":
                    switch (szKind)
                    {
                        case "C":
                            return ("カナダ国特許発明第" + strConvNum + "号");
                        default:
                            break;
                    }; break;
                case "NL":
                    switch (szKind)
                    {
                        case "C":
                            return ("蘭国特許発明第" + strConvNum + "号");
                        default:
                            break;
                    }; break;
                case "DK":
                    switch (szKind)
                    {
                        case "B1":
                            return ("デンマーク国特許発明第" + strConvNum + "号");
                        default:
                            break;
                    }; break;
                case "SE":
                    switch (szKind)
                    {
                        case "C2":
                            return ("スウェーデン国特許発明第" + strConvNum + "号");
                        default:
                            break;
                    }; break;
                case "FI":
                    switch (szKind)
                    {
                        case "B":
                            return ("フィンランド国特許発明第" + strConvNum + "号");
                        default:
                            break;
                    }; break;
                case "CZ":
                    switch (szKind)
                    {
                        case "B6":
                            return ("チェコ国特許発明第" + strConvNum + "号");
                        default:
                            break;
                    }; break;
                case "SU":
                    switch (szKind)
                    {
                        case "B6":
                            return ("ソ連国特許発明第" + strConvNum + "号");
                        default:
                            break;
                    }; break;
                case "RU":
                    switch (szKind)
                    {
                        case "C2":
                            return ("ロシア国特許発明第" + strConvNum + "号");
                        default:
                            break;
                    }; break;
                // BE spreads kinds A to A8 over three labels: A to A3 give the ordinary label, A4
                // to A7 the improvement label, and A8 the import label.
                case "BE":
                    switch (szKind)
                    {
                        case "A":
                        case "A1":
                        case "A2":
                        case "A3":
                            return ("ベルギー国特許発明第" + strConvNum + "号");
                        case "A4":
                        case "A5":
                        case "A6":
                        case "A7":
                            return ("ベルギー国改良特許発明第" + strConvNum + "号");
                        case "A8":
                            return ("ベルギー国輸入特許発明第" + strConvNum + "号");
                        default:
                            break;
                    }; break;
                case "ES":
                    switch (szKind)
                    {
                        case "A6":
                        case "B1":
                        case "T1":
                        case "B2":
                        case "T3":
                        case "T4":
                        case "T5":
                            return ("スペイン国特許発明第" + strConvNum + "号");
                        case "Y1":
                        case "Y2":
                        case "YA":
                            return ("スペイン国登録実用新案第" + strConvNum + "号");
                        default:
                            break;
                    }; break;
                // As in the other two methods, the PL switch has no default label, yet an unlisted
                // kind still breaks out and reaches the period-joined return.
                case "PL":
                    switch (szKind)
                    {
                        case "A":
                        case "B1":
                            return ("ポーランド国特許発明第" + strConvNum + "号");
                    }; break;
            }
            // Any country or kind without a case, including every lowercase code, comes back
            // joined with periods exactly as it went in.
            return szCountry + "." + szNumber + "." + szKind;
        }

        /// <summary>
        /// The dispose pattern with nothing to release. The first call, whatever the value of
        /// disposing, only sets disposedValue, and later calls find it set and do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                // Nothing else is released here, so the flag's only effect is to make repeated
                // Dispose calls return immediately.
                disposedValue = true;
            }
        }

        public void Dispose()
        {
            // このコードを変更しないでください。クリーンアップ コードを 'Dispose(bool disposing)' メソッドに記述します
            Dispose(disposing: true);
            // Tells the runtime not to finalize this instance. This has no further effect here,
            // because the class declares no finalizer.
            GC.SuppressFinalize(this);
        }
    }
}

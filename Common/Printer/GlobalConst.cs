/*
 * Groups printer model names into lookup strings: the fields are public static strings listing
 * model names separated by commas, mostly written as "NAME," so that lists can be joined end to
 * end. The class has no methods; C# runs static field initializers in textual order, so the fields
 * copied or concatenated into others (TP_Serial, HLP106_Serial, LPQ_Serial, StarProtocol,
 * EII_ParameterSetting) sit above their users. No list derives from AllPrinter, and many repeat
 * the same names as separate literals, so adding or dropping a model means editing each list that
 * should change.
 */
using System.Windows.Forms;

namespace BRITETO.Printer
{
    /// <summary>
    /// Holds only static string fields and no instance members. The fields are not readonly, so an
    /// assignment at run time changes that one field for every later reader, while fields that
    /// copied it during initialization keep the old string.
    /// </summary>
    public class GlobalConst
    {
        /// <summary>
        /// Master list of 97 model names. Other lists are not built from it, and several name
        /// models it lacks, such as KM-100S, KM-100NET, M8, MPT58, PT562, L-5, TP-44, SP2430,
        /// TM-58L, LP58A, MAX80I, MAX80II, MAX80III and the HY, HT and HD names in the IPS lists.
        /// Because entries are stored as "NAME,", searching for a name plus its comma tells DK888
        /// from DK888Pro and G42 from G42D, but "S2," still occurs as text inside the entry that
        /// has a non-Latin prefix before S2.
        /// </summary>
        public static string AllPrinter = "TP801," +
                        "TP805," +
                        "TP806," +
                        "ELGIN i9," +
                        "ELGIN i7," +
                        "JZ-PT250," +
                        "JZ-PT350," +
                        "DP-24," +
                        "DP-34," +
                        "LPQ58," +
                        "LPQ80," +
                        "LPQ118," +
                        "JT888," +
                        "KD-100," +
                        "G42," +
                        "DK888," +
                        "DK888Pro," +
                        "DK800," +
                        "DK800Pro," +
                        "SK888," +
                        "SK888Plus," +
                        "SK800," +
                        "S2," +
                        "京麦S2," +
                        "G42D," +
                        "DL-820T," +
                        "DL-888D," +
                        "DL-888T," +
                        "LPG4," +
                        "Q56C," +
                        "KM-118," +
                        "ELP-168ES," +
                        "PPTII-A(ETH)," +
                        "PPTII-A," +
                        "PICCO," +
                        "MAX 58," +
                        "MPRINT G58," +
                        "HKA57," +
                        "SMP-R381," +
                        "SMP-R385," +
                        "SMP-R386," +
                        "SMP-M240," +
                        "SMP-M250," +
                        "SMP-L258," +
                        "SMP-L380," +
                        "SM-L200," +
                        "SM-L300," +
                        "SM-L204," +
                        "MPRINT G80," +
                        "MAX80X," +
                        "DT-210," +
                        "DT-230," +
                        "WT-810," +
                        "WT-820," +
                        "MLP2," +
                        "MPD2," +
                        "MPT-II," +
                        "MPT-II(BT4.0)," +
                        "MPTEII," +
                        "SMP-M240L," +
                        "MPTII-LV," +
                        "ELP-108ES," +
                        "HLP106A," +
                        "HLP106B," +
                        "HLP106D," +
                        "HLP106E," +
                        "HLP106S," +
                        "LW-888," +
                        "QR-580," +
                        "KM-100," +
                        "HTP-108K," +
                        "AR5C," +
                        "MPT8," +
                        "POS80A," +
                        "POS80B," +
                        "POS80C," +
                        "POS58A," +
                        "L-2," +
                        "L-3," +
                        "M-1," +
                        "M-2," +
                        "M-5," +
                        "M-6," +
                        "M-8," +
                        "MLP58A," +
                        "LP58B," +
                        "MPT58-LV," +
                        "HKA80," +
                        "STEP-5," +
                        "STEP-5e," +
                        "KM-200," +
                        "ELP-188SS," +
                        "R42," +
                        "MPT-III," +
                        "MPS3," +
                        "M-3," +
                        "KT312,";
        /// <summary>
        /// 31 names. Each PPTII_Serial name is here, and so are DP-24, DP-34 and LPQ58 from
        /// LPQ_Serial, but LPQ80, LPQ118, HKA80 and the TP_Serial models are not. The list is a
        /// literal of its own, so a model added to PPTII_Serial or LPQ_Serial does not reach this
        /// list unless it is written here as well.
        /// </summary>
        public static string Use58mm = "DP-24," +
                       "DP-34," +
                       "LPQ58," +
                       "PPTII-A(ETH)," +
                       "PPTII-A," +
                       "PICCO," +
                       "MAX 58," +
                       "MPRINT G58," +
                       "HKA57," +
                       "SMP-M240," +
                       "SMP-M250," +
                       "SMP-L258," +
                       "SMP-L380," +
                       "SM-L200," +
                       "SM-L300," +
                       "SM-L204," +
                       "MLP2," +
                       "MPD2," +
                       "MPT-II," +
                       "MPT-II(BT4.0)," +
                       "MPTEII," +
                       "SMP-M240L," +
                       "MPTII-LV," +
                       "POS58A," +
                       "L-2," +
                       "M-1," +
                       "M-5," +
                       "M-6," +
                       "MLP58A," +
                       "LP58B," +
                       "MPT58-LV,";

        /// <summary>
        /// 70 distinct names. PPTII_ADownloadFontsDelay, DFUPacketSize512 and PPTII_A_Series hold
        /// exactly the same set of names, but each is its own literal, so a model added to one is
        /// absent from the other three until written there too. Going by the entries, the list
        /// reaches far past the PPTII-A models: it covers the LPQ, JT888 to ELP-168ES, HLP106,
        /// KM-100, MPT and KM-200 groups.
        /// </summary>
        public static string PPTII_ADownloadWebPageDelay = "PPTII-A(ETH)," +
                      "PPTII-A," +
                      "PICCO," +
                      "MAX 58," +
                      "MPRINT G58," +
                      "HKA57," +
                      "SMP-M240," +
                      "SMP-M250," +
                      "SMP-L258," +
                      "SMP-L380," +
                      "SM-L200," +
                      "SM-L300," +
                      "SM-L204," +
                      "MPTEII," +
                      "SMP-M240L," +
                      "MPTII-LV," +
                      "POS58A," +
                      "LPQ58," +
                      "LPQ80," +
                      "LPQ118," +
                      "JT888," +
                      "KD-100," +
                      "G42," +
                      "DK888," +
                      "DK888Pro," +
                      "DK800," +
                      "DK800Pro," +
                      "SK888," +
                      "SK888Plus," +
                      "SK800," +
                      "S2," +
                      "京麦S2," +
                      "G42D," +
                      "DL-820T," +
                      "DL-888D," +
                      "DL-888T," +
                      "LPG4," +
                      "Q56C," +
                      "KM-118," +
                      "ELP-168ES," +
                      "ELP-108ES," +
                      "HLP106A," +
                      "HLP106B," +
                      "HLP106D," +
                      "HLP106E," +
                      "HLP106S," +
                      "LW-888," +
                      "QR-580," +
                      "KM-100," +
                      "KM-100S," +
                      "HTP-108K," +
                      "PT562," +
                      "AR5C," +
                      "MPT8," +
                      "M8," +
                      "MLP2," +
                      "LP58B," +
                      "MLP58A," +
                      "MPT58," +
                      "MPT58-LV," +
                      "MPT-II," +
                      "MPT-II(BT4.0)," +
                      "MPT-III," +
                      "M-1," +
                      "M-2," +
                      "KM-200," +
                      "ELP-188SS," +
                      "R42," +
                      "MPS3," +
                      "M-3,";
        /// <summary>
        /// Same set of names as PPTII_ADownloadWebPageDelay; the only textual difference is that
        /// SMP-M240L and MPTII-LV are written a second time after MPT-II(BT4.0). Taking a model out
        /// of this list therefore means deleting both of its occurrences, or it stays a member.
        /// </summary>
        public static string PPTII_ADownloadFontsDelay = "PPTII-A(ETH)," +
                    "PPTII-A," +
                    "PICCO," +
                    "MAX 58," +
                    "MPRINT G58," +
                    "HKA57," +
                    "SMP-M240," +
                    "SMP-M250," +
                    "SMP-L258," +
                    "SMP-L380," +
                    "SM-L200," +
                    "SM-L300," +
                    "SM-L204," +
                    "MPTEII," +
                    "SMP-M240L," +
                    "MPTII-LV," +
                    "POS58A," +
                    "LPQ58," +
                    "LPQ80," +
                    "LPQ118," +
                    "JT888," +
                    "KD-100," +
                    "G42," +
                    "DK888," +
                    "DK888Pro," +
                    "DK800," +
                    "DK800Pro," +
                    "SK888," +
                    "SK888Plus," +
                    "SK800," +
                    "S2," +
                    "京麦S2," +
                    "G42D," +
                    "DL-820T," +
                    "DL-888D," +
                    "DL-888T," +
                    "LPG4," +
                    "Q56C," +
                    "KM-118," +
                    "ELP-168ES," +
                    "ELP-108ES," +
                    "HLP106A," +
                    "HLP106B," +
                    "HLP106D," +
                    "HLP106E," +
                    "HLP106S," +
                    "LW-888," +
                    "QR-580," +
                    "KM-100," +
                    "KM-100S," +
                    "HTP-108K," +
                    "PT562," +
                    "AR5C," +
                    "MPT8," +
                    "M8," +
                    "MLP2," +
                    "LP58B," +
                    "MLP58A," +
                    "MPT58," +
                    "MPT58-LV," +
                    "MPT-II," +
                    "MPT-II(BT4.0)," +
                    "SMP-M240L," +
                    "MPTII-LV," +
                    "MPT-III," +
                    "M-1," +
                    "M-2," +
                    "KM-200," +
                    "ELP-188SS," +
                    "R42," +
                    "MPS3," +
                    "M-3,";

        /// <summary>
        /// Same set of names as the two delay lists. SMP-M240L is written three times and MPTII-LV
        /// twice, so removing either model means deleting each occurrence. Every name in
        /// OnePackegIs1024 is also in this list, so the two lists overlap instead of splitting
        /// models into a 512 group and a 1024 group; membership here does not exclude membership
        /// there.
        /// </summary>
        public static string DFUPacketSize512 = "PPTII-A(ETH)," +
                                            "PPTII-A," +
                                            "PICCO," +
                                            "MAX 58," +
                                            "MPRINT G58," +
                                            "HKA57," +
                                            "SMP-M240," +
                                            "SMP-M250," +
                                            "SMP-L258," +
                                            "SMP-L380," +
                                            "SM-L200," +
                                            "SM-L300," +
                                            "SM-L204," +
                                            "MPTEII," +
                                            "SMP-M240L," +
                                            "SMP-M240L," +
                                            "MPTII-LV," +
                                            "POS58A," +
                                            "LPQ58," +
                                            "LPQ80," +
                                            "LPQ118," +
                                            "JT888," +
                                            "KD-100," +
                                            "G42," +
                                            "DK888," +
                                            "DK888Pro," +
                                            "DK800," +
                                            "DK800Pro," +
                                            "SK888," +
                                            "SK888Plus," +
                                            "SK800," +
                                            "S2," +
                                            "京麦S2," +
                                            "G42D," +
                                            "DL-820T," +
                                            "DL-888D," +
                                            "DL-888T," +
                                            "LPG4," +
                                            "Q56C," +
                                            "KM-118," +
                                            "ELP-168ES," +
                                            "ELP-108ES," +
                                            "HLP106A," +
                                            "HLP106B," +
                                            "HLP106D," +
                                            "HLP106E," +
                                            "HLP106S," +
                                            "LW-888," +
                                            "QR-580," +
                                            "KM-100," +
                                            "KM-100S," +
                                            "HTP-108K," +
                                            "PT562," +
                                            "AR5C," +
                                            "MPT8," +
                                            "M8," +
                                            "MLP2," +
                                            "LP58B," +
                                            "MLP58A," +
                                            "MPT58," +
                                            "MPT58-LV," +
                                            "MPT-II," +
                                            "MPT-II(BT4.0)," +
                                            "SMP-M240L," +
                                            "MPTII-LV," +
                                            "MPT-III," +
                                            "M-1," +
                                            "M-2," +
                                            "KM-200," +
                                            "ELP-188SS," +
                                            "R42," +
                                            "MPS3," +
                                            "M-3,";

        /// <summary>
        /// Equal as a string, entry for entry and in the same order, to PPTII_ADownloadFontsDelay,
        /// including the second SMP-M240L and MPTII-LV. The two are separate literals, so editing
        /// only one makes them differ.
        /// </summary>
        public static string PPTII_A_Series = "PPTII-A(ETH)," +
                                        "PPTII-A," +
                                        "PICCO," +
                                        "MAX 58," +
                                        "MPRINT G58," +
                                        "HKA57," +
                                        "SMP-M240," +
                                        "SMP-M250," +
                                        "SMP-L258," +
                                        "SMP-L380," +
                                        "SM-L200," +
                                        "SM-L300," +
                                        "SM-L204," +
                                        "MPTEII," +
                                        "SMP-M240L," +
                                        "MPTII-LV," +
                                        "POS58A," +
                                        "LPQ58," +
                                        "LPQ80," +
                                        "LPQ118," +
                                        "JT888," +
                                        "KD-100," +
                                        "G42," +
                                        "DK888," +
                                        "DK888Pro," +
                                        "DK800," +
                                        "DK800Pro," +
                                        "SK888," +
                                        "SK888Plus," +
                                        "SK800," +
                                        "S2," +
                                        "京麦S2," +
                                        "G42D," +
                                        "DL-820T," +
                                        "DL-888D," +
                                        "DL-888T," +
                                        "LPG4," +
                                        "Q56C," +
                                        "KM-118," +
                                        "ELP-168ES," +
                                        "ELP-108ES," +
                                        "HLP106A," +
                                        "HLP106B," +
                                        "HLP106D," +
                                        "HLP106E," +
                                        "HLP106S," +
                                        "LW-888," +
                                        "QR-580," +
                                        "KM-100," +
                                        "KM-100S," +
                                        "HTP-108K," +
                                        "PT562," +
                                        "AR5C," +
                                        "MPT8," +
                                        "M8," +
                                        "MLP2," +
                                        "LP58B," +
                                        "MLP58A," +
                                        "MPT58," +
                                        "MPT58-LV," +
                                        "MPT-II," +
                                        "MPT-II(BT4.0)," +
                                        "SMP-M240L," +
                                        "MPTII-LV," +
                                        "MPT-III," +
                                        "M-1," +
                                        "M-2," +
                                        "KM-200," +
                                        "ELP-188SS," +
                                        "R42," +
                                        "MPS3," +
                                        "M-3,";

        /// <summary>
        /// The PPTII_A_Series names without PT562, MPT8 and M8, with AR5C moved to the front. Order
        /// inside the string does not change which names it contains, so the move has no effect on
        /// membership.
        /// </summary>
        public static string OnePackegIs1024 = "AR5C," +
                                    "PPTII-A(ETH)," +
                                    "PPTII-A," +
                                    "PICCO," +
                                    "MAX 58," +
                                    "MPRINT G58," +
                                    "HKA57," +
                                    "SMP-M240," +
                                    "SMP-M250," +
                                    "SMP-L258," +
                                    "SMP-L380," +
                                    "SM-L200," +
                                    "SM-L300," +
                                    "SM-L204," +
                                    "MPTEII," +
                                    "SMP-M240L," +
                                    "MPTII-LV," +
                                    "POS58A," +
                                    "LPQ58," +
                                    "LPQ80," +
                                    "LPQ118," +
                                    "JT888," +
                                    "KD-100," +
                                    "G42," +
                                    "DK888," +
                                    "DK888Pro," +
                                    "DK800," +
                                    "DK800Pro," +
                                    "SK888," +
                                    "SK888Plus," +
                                    "SK800," +
                                    "S2," +
                                    "京麦S2," +
                                    "G42D," +
                                    "DL-820T," +
                                    "DL-888D," +
                                    "DL-888T," +
                                    "LPG4," +
                                    "Q56C," +
                                    "KM-118," +
                                    "ELP-168ES," +
                                    "ELP-108ES," +
                                    "HLP106A," +
                                    "HLP106B," +
                                    "HLP106D," +
                                    "HLP106E," +
                                    "HLP106S," +
                                    "LW-888," +
                                    "QR-580," +
                                    "KM-100," +
                                    "KM-100S," +
                                    "HTP-108K," +
                                    "MLP2," +
                                    "MLP58A," +
                                    "LP58B," +
                                    "MPT58," +
                                    "MPT58-LV," +
                                    "MPT-II," +
                                    "MPT-II(BT4.0)," +
                                    "SMP-M240L," +
                                    "MPTII-LV," +
                                    "MPT-III," +
                                    "M-1," +
                                    "M-2," +
                                    "KM-200," +
                                    "ELP-188SS," +
                                    "R42," +
                                    "MPS3," +
                                    "M-3,";

        /// <summary>
        /// Five models: LPQ58, LPQ80, LP58B, SMP-L258 and SMP-L380. Each of the five also appears
        /// in NIsAutoReturnStatus, strHaveConnectTestPrinterList and HaveTwoProtocol, so a change
        /// to this group may need the same change in those lists.
        /// </summary>
        public static string DownOpenStatus = "LPQ58," +
                                       "LPQ80," +
                                       "LP58B," +
                                       "SMP-L258," +
                                       "SMP-L380,";

        //HaveCuter--具有切刀的机型
        public static string HaveCuter =
                        "TP801," +
                        "TP805," +
                        "TP806," +
                        "POS80A," +
                        "POS80B," +
                        "POS80C," +
                        "JZ-PT250," +
                        "JZ-PT350," +
                        "DT-210," +
                        "DT-230," +
                        "WT-810," +
                        "WT-820," +
                        "SMP-R381," +
                        "SMP-R385," +
                        "SMP-R386," +
                        "ELGIN i9," +
                        "MPRINT G80," +
                        "MAX80X," +
                        "HKA80," +
                        "STEP-5," +
                        "STEP-5e,";

        /// <summary>
        /// LPQ_Serial plus LP58B, written out as its own literal rather than concatenated from
        /// LPQ_Serial. Every name here is also in HaveTwoProtocol, and OIsbtnBlockPrint holds these
        /// same nine names plus KT312.
        /// </summary>
        public static string CheckProtocol = "DP-24," +
                        "DP-34," +
                        "LPQ58," +
                        "LPQ80," +
                        "LP58B," +
                        "L-2," +
                        "L-3," +
                        "SMP-L258," +
                        "SMP-L380,";
        /// <summary>
        /// 27 names: the HLP106A, B, D, E and S models, ELP-108ES, HTP-108K and the twenty models
        /// from JT888 through ELP-168ES. Compared with HLP106_Serial it leaves out LPQ118, LW-888,
        /// QR-580, KM-100, KM-100S, KM-100NET, SP2430, L-5, TP-44 and the KM-200, ELP-188SS and R42
        /// group.
        /// </summary>
        public static string HLP_SmallLabel = "ELP-108ES," +
                        "HLP106A," +
                        "HLP106B," +
                        "HLP106D," +
                        "HLP106E," +
                        "HLP106S," +
                        "JT888," +
                        "KD-100," +
                        "G42," +
                        "DK888," +
                        "DK888Pro," +
                        "DK800," +
                        "DK800Pro," +
                        "SK888," +
                        "SK888Plus," +
                        "SK800," +
                        "S2," +
                        "京麦S2," +
                        "G42D," +
                        "DL-820T," +
                        "DL-888D," +
                        "DL-888T," +
                        "LPG4," +
                        "Q56C," +
                        "KM-118," +
                        "ELP-168ES," +
                        "HTP-108K,";
        /// <summary>
        /// Its single entry is KM-118; LPG4 itself is not in it, so membership follows the entry
        /// and not the field name.
        /// </summary>
        public static string LPG4_OnlyUSB = "KM-118,";
        /// <summary>
        /// 15 names, including KM-100NET, L-5, TP-44, SP2430 and KM-100S, which AllPrinter does not
        /// list. HLP106S is not here but in HLP106B_SF_ParameterSetting. No model name appears in
        /// more than one of the ParameterSetting lists (HLP106B, EII, SM_L300, SMP_M240L, R42,
        /// LPG4, COASTLINE, HLP106B_SF), so each name belongs to at most one of them; adding a
        /// model to a second one breaks that property.
        /// </summary>
        public static string HLP106B_ParameterSetting = "HLP106A," +
                        "HLP106B," +
                        "HLP106D," +
                        "HLP106E," +
                        "DL-820T," +
                        "LW-888," +
                        "QR-580," +
                        "KM-100," +
                        "KM-100S," +
                        "KM-100NET," +
                        "KD-100," +
                        "L-5," +
                        "TP-44," +
                        "SP2430," +
                        "ELP-108ES,";

        /// <summary>
        /// Four names. StarProtocol holds these four plus SM-L300, which has its own
        /// SM_L300_ParameterSetting list. IsbtnStandby is assigned from this field during
        /// initialization and keeps that value even if this field is reassigned later.
        /// </summary>
        public static string EII_ParameterSetting = "MPTEII," +
                        "SMP-M250," +
                        "SM-L200," +
                        "SM-L204,";

        /// <summary>
        /// Single entry SM-L300. StarProtocol and IsbtnMaintenanceCounter group it with the four
        /// EII_ParameterSetting models, but it is kept out of that list.
        /// </summary>
        public static string SM_L300_ParameterSetting = "SM-L300,";

        /// <summary>
        /// Single entry SMP-M240L. Because the entry ends with its comma, "SMP-M240," does not
        /// occur in this string, so SMP-M240 without the L is not a member.
        /// </summary>
        public static string SMP_M240L_ParameterSetting = "SMP-M240L,";

        /// <summary>
        /// KM-200, ELP-188SS and R42. IsbtnCLSLearnFlag and IsbtnSetManufactureDate hold the same
        /// three names as separate literals, and R42_KM200_Serial holds only the first two.
        /// </summary>
        public static string R42_ParameterSetting = "KM-200," +
                        "ELP-188SS," +
                        "R42,";
        /// <summary>
        /// 18 names from the JT888 to ELP-168ES block, leaving out KD-100 and DL-820T, which are in
        /// HLP106B_ParameterSetting instead. Both S2 and the prefixed S2 entry are members here, so
        /// the text overlap between them does not change the result for this list.
        /// </summary>
        public static string LPG4_ParameterSetting = "JT888," +
                        "G42," +
                        "DK888," +
                        "DK888Pro," +
                        "DK800," +
                        "DK800Pro," +
                        "SK888," +
                        "SK888Plus," +
                        "SK800," +
                        "S2," +
                        "京麦S2," +
                        "G42D," +
                        "DL-888D," +
                        "DL-888T," +
                        "LPG4," +
                        "Q56C," +
                        "KM-118," +
                        "ELP-168ES,";

        /// <summary>
        /// Single entry HTP-108K. Neither HLP106B_ParameterSetting nor LPG4_ParameterSetting
        /// contains it, so this is its only ParameterSetting list.
        /// </summary>
        public static string COASTLINE_ParameterSetting = "HTP-108K,";

        /// <summary>
        /// Single entry HLP106S, the one HLP106 letter variant that HLP106B_ParameterSetting does
        /// not contain.
        /// </summary>
        public static string HLP106B_SF_ParameterSetting = "HLP106S,";

        /// <summary>
        /// 39 names. NIsbtnHardwareInfo, IsbtnFactorySetting and IsbtnU concatenate this field, and
        /// they are declared below it; because static initializers run in textual order, it already
        /// holds its value when they are built. Moved below any of them, it would still be null at
        /// that point, and C# string concatenation treats null as empty, so those lists would
        /// silently lose these names.
        /// </summary>
        public static string HLP106_Serial = "LPQ118," +
                        "JT888," +
                        "KD-100," +
                        "G42," +
                        "DK888," +
                        "DK888Pro," +
                        "DK800," +
                        "DK800Pro," +
                        "SK888," +
                        "SK888Plus," +
                        "SK800," +
                        "S2," +
                        "京麦S2," +
                        "G42D," +
                        "DL-820T," +
                        "DL-888D," +
                        "DL-888T," +
                        "LPG4," +
                        "Q56C," +
                        "KM-118," +
                        "ELP-168ES," +
                        "ELP-108ES," +
                        "HLP106A," +
                        "HLP106B," +
                        "HLP106D," +
                        "HLP106E," +
                        "HLP106S," +
                        "LW-888," +
                        "QR-580," +
                        "KM-100," +
                        "KM-100S," +
                        "KM-100NET," +
                        "HTP-108K," +
                        "SP2430," +
                        "L-5," +
                        "TP-44," +
                        "KM-200," +
                        "ELP-188SS," +
                        "R42,";

        /// <summary>
        /// HLP106_Serial without ELP-108ES, HLP106A and SP2430, leaving 36 names in the same order.
        /// The two are separate literals, so a model added to one is not added to the other.
        /// </summary>
        public static string HLP106B_Serial = "LPQ118," +
                        "JT888," +
                        "KD-100," +
                        "G42," +
                        "DK888," +
                        "DK888Pro," +
                        "DK800," +
                        "DK800Pro," +
                        "SK888," +
                        "SK888Plus," +
                        "SK800," +
                        "S2," +
                        "京麦S2," +
                        "G42D," +
                        "DL-820T," +
                        "DL-888D," +
                        "DL-888T," +
                        "LPG4," +
                        "Q56C," +
                        "KM-118," +
                        "ELP-168ES," +
                        "HLP106B," +
                        "HLP106D," +
                        "HLP106E," +
                        "HLP106S," +
                        "LW-888," +
                        "QR-580," +
                        "KM-100," +
                        "KM-100S," +
                        "KM-100NET," +
                        "HTP-108K," +
                        "L-5," +
                        "TP-44," +
                        "KM-200," +
                        "ELP-188SS," +
                        "R42,";

        /// <summary>
        /// Five names, the same set as IsbtnMaintenanceCounter in a different order.
        /// IsbtnSetManufactureID is assigned from this field, so it receives this value as it
        /// stands during type initialization.
        /// </summary>
        public static string StarProtocol = "MPTEII," +
                        "SMP-M250," +
                        "SM-L200," +
                        "SM-L300," +
                        "SM-L204,";

        /// <summary>
        /// Eight names, each also in Use58mm. LPT_Read_Support_Series begins with the same eight in
        /// the same order, but writes them out again rather than referencing this field, so the two
        /// can drift apart.
        /// </summary>
        public static string PPTII_Serial = "PPTII-A(ETH)," +
                    "PPTII-A," +
                    "PICCO," +
                    "MAX 58," +
                    "POS58A," +
                    "MPRINT G58," +
                    "MPT58-LV," +
                    "HKA57,";

        /// <summary>
        /// Eight names. IsbtnSetSecretKey copies this value and IsbtnU ends with it, so both are
        /// fixed at initialization. CheckProtocol holds these eight plus LP58B as a separate
        /// literal.
        /// </summary>
        public static string LPQ_Serial = "DP-24," +
                "DP-34," +
                "LPQ58," +
                "LPQ80," +
                "L-2," +
                "L-3," +
                "SMP-L258," +
                "SMP-L380,";

        /// <summary>
        /// 22 names. Isbtn2DCodeTest, IsbtnPrintConfigCKSum, IsbtnDIPSetting, IsbtnSetPaperWidth,
        /// IsbtnUSBSetting and IsbtnBlackMarkSetting copy it; IsbtnFactorySetting and DFU_Command
        /// start with it; LPT_Read_Support_Series ends with it. Reassigning this field later leaves
        /// those copies unchanged. HaveCuter and IsbtnSetingAD are this list without ELGIN i7, and
        /// CapPDF417 holds the same 22 names as its own literal.
        /// </summary>
        public static string TP_Serial = "TP801," +
              "TP805," +
              "TP806," +
              "POS80A," +
              "POS80B," +
              "POS80C," +
              "JZ-PT250," +
             "JZ-PT350," +
             "DT-210," +
             "DT-230," +
             "WT-810," +
             "WT-820," +
             "SMP-R381," +
             "SMP-R385," +
             "SMP-R386," +
             "ELGIN i9," +
             "ELGIN i7," +
             "MPRINT G80," +
             "MAX80X," +
             "HKA80," +
             "STEP-5," +
             "STEP-5e,";
        /// <summary>
        /// Five names. Across TP803_Serial, TP805_Serial and TP806_Serial, each TP_Serial name
        /// except MAX80X appears in exactly one of the three, so no model matches two of them. They
        /// also name MAX80III, MAX80I and MAX80II, which TP_Serial does not contain.
        /// </summary>
        public static string TP803_Serial = "TP801," +
             "POS80A," +
             "SMP-R381," +
             "MAX80III," +
             "JZ-PT350,";
        /// <summary>
        /// Eleven names, including ELGIN i7, the one TP_Serial model that HaveCuter and
        /// IsbtnSetingAD leave out, and MAX80I, which TP_Serial does not list.
        /// </summary>
        public static string TP805_Serial = "TP805," +
             "POS80B," +
             "SMP-R385," +
             "MPRINT G80," +
             "MAX80I," +
             "HKA80," +
             "STEP-5," +
             "STEP-5e," +
             "DT-210," +
             "WT-810," +
             "ELGIN i7,";
        /// <summary>
        /// Eight names; it shares no name with TP803_Serial or TP805_Serial. MAX80II is here,
        /// though TP_Serial does not list it.
        /// </summary>
        public static string TP806_Serial = "TP806," +
             "POS80C," +
             "JZ-PT250," +
            "DT-230," +
            "SMP-R386," +
            "ELGIN i9," +
            "MAX80II," +
            "WT-820,";
        /// <summary>
        /// MLP2 and M-5. MPT_II_Serial and MPT_II_LV_Serial hold this exact value as separate
        /// literals, so editing one leaves the other two as they were.
        /// </summary>
        public static string MLP2_Serial = "MLP2,M-5,";

        /// <summary>
        /// The eight PPTII_Serial names written out again, followed by TP_Serial, which is declared
        /// above and so already initialized; the result has 30 names. Because the written part ends
        /// with a comma, HKA57 and TP801 stay separate entries at the join.
        /// </summary>
        public static string LPT_Read_Support_Series = "PPTII-A(ETH)," +
             "PPTII-A," +
             "PICCO," +
             "MAX 58," +
             "POS58A," +
             "MPRINT G58," +
             "MPT58-LV," +
             "HKA57," +
               TP_Serial;

        /// <summary>
        /// 24 names: the JT888 to ELP-168ES block with DL-820T placed last, plus HLP106B, HLP106S,
        /// KM-100 and HTP-108K. HLP106A, HLP106D and HLP106E are not members.
        /// </summary>
        public static string HaveRibbon = "JT888," +
                   "KD-100," +
                   "G42," +
                   "DK888," +
                   "DK888Pro," +
                   "DK800," +
                   "DK800Pro," +
                   "SK888," +
                   "SK888Plus," +
                   "SK800," +
                   "S2," +
                   "京麦S2," +
                   "G42D," +
                   "DL-888D," +
                   "DL-888T," +
                   "LPG4," +
                   "Q56C," +
                   "KM-118," +
                   "ELP-168ES," +
                   "HLP106B," +
                   "HLP106S," +
                   "KM-100," +
                   "HTP-108K," +
                   "DL-820T,";
        /// <summary>
        /// AR5C, MPT8 and M-8. IsbtnRFID names the same three models. M-8 with a hyphen is a
        /// different entry from the M8 in the delay and packet lists, so neither matches the other.
        /// </summary>
        public static string MPT8_Serial = "AR5C," +
                                           "MPT8," +
                                           "M-8,";

        /// <summary>
        /// Holds only MLP2 and M-5; MPT-II and MPTII-LV are not entries of it, so membership
        /// follows these two names, not the field name.
        /// </summary>
        public static string MPT_II_Serial = "MLP2,M-5,";

        /// <summary>
        /// Same two names as MLP2_Serial and MPT_II_Serial, kept as a separate literal.
        /// </summary>
        public static string MPT_II_LV_Serial = "MLP2,M-5,";

        /// <summary>
        /// Single entry Q56C; LPG4 itself is not a member.
        /// </summary>
        public static string LPG4_NoEthernet = "Q56C,";

        /// <summary>
        /// KM-200 and ELP-188SS. R42 is not in it, whereas R42_ParameterSetting holds all three.
        /// </summary>
        public static string R42_KM200_Serial = "KM-200," +
                       "ELP-188SS,";

        /// <summary>
        /// 20 names. It contains each DownOpenStatus model and MPD2, and no TP_Serial or
        /// HLP106_Serial model.
        /// </summary>
        public static string NIsAutoReturnStatus = "MAX 58," +
                                                   "PPTII-A(ETH)," +
                                "PPTII-A," +
                                "PICCO," +
                                "LPQ58," +
                                "LPQ80," +
                                "LP58B," +
                                "SMP-M250," +
                                "SM-L200," +
                                "SM-L300," +
                                "SM-L204," +
                                "MPT58-LV," +
                                "SMP-L258," +
                                "SMP-L380," +
                                "HKA57," +
                                "MPD2," +
                                "SMP-M240," +
                                "SMP-M240L," +
                                "MPT-II," +
                                "MPTII-LV,";
        /// <summary>
        /// 41 names. Every NConnectTest name is here, plus LPQ58, LPQ80, LP58B, KM-100S, SMP-L258,
        /// SMP-L380 and SP2430. The two lists have similar purposes by name but different contents,
        /// so confirm which one a caller reads before editing either.
        /// </summary>
        public static string strHaveConnectTestPrinterList = "LPQ58," +
                        "LPQ80," +
                        "LPQ118," +
                        "JT888," +
                        "KD-100," +
                        "G42," +
                        "DK888," +
                        "DK888Pro," +
                        "DK800," +
                        "DK800Pro," +
                        "SK888," +
                        "SK888Plus," +
                        "SK800," +
                        "S2," +
                        "京麦S2," +
                        "G42D," +
                        "DL-820T," +
                        "DL-888D," +
                        "DL-888T," +
                        "LPG4," +
                        "Q56C," +
                        "KM-118," +
                        "ELP-168ES," +
                        "LP58B," +
                        "HLP106B," +
                        "HLP106D," +
                        "HLP106E," +
                        "HLP106S," +
                        "KM-100," +
                        "KM-100S," +
                        "HTP-108K," +
                        "ELP-108ES," +
                        "HLP106A," +
                        "LW-888," +
                        "QR-580," +
                        "SMP-L258," +
                        "SMP-L380," +
                        "SP2430," +
                        "KM-200," +
                        "ELP-188SS," +
                        "R42,";
        /// <summary>
        /// 12 names: the five HLP106 letter variants, LW-888, QR-580, KM-100, KM-100S, KM-100NET,
        /// HTP-108K and DL-820T. DL-820T is its only model from the JT888 to ELP-168ES block.
        /// </summary>
        public static string PSHLP106 = "HLP106A," +
                        "HLP106B," +
                        "HLP106D," +
                        "HLP106E," +
                        "HLP106S," +
                        "LW-888," +
                        "QR-580," +
                        "KM-100," +
                        "KM-100S," +
                        "KM-100NET," +
                        "HTP-108K," +
                        "DL-820T,";

        /// <summary>
        /// 64 names, led by KT312 and MPD2, then the LPQ118 to ELP-168ES block, the PPTII group,
        /// the LPQ_Serial models, the HLP106 models and the MPT, AR5C and KM-200 groups. It has no
        /// TP_Serial model and none of SMP-M250, SM-L200, SM-L300, SM-L204 or MPTEII.
        /// </summary>
        public static string NIsbtnManageImage = "KT312," +
               "MPD2," +
                "LPQ118," +
                "JT888," +
                "KD-100," +
                "G42," +
                "DK888," +
                "DK888Pro," +
                "DK800," +
                "DK800Pro," +
                "SK888," +
                "SK888Plus," +
                "SK800," +
                "S2," +
                "京麦S2," +
                "G42D," +
                "DL-820T," +
                "DL-888D," +
                "DL-888T," +
                "LPG4," +
                "Q56C," +
                "KM-118," +
                "ELP-168ES," +
                "PPTII-A(ETH)," +
                "PPTII-A," +
                "PICCO," +
                "MAX 58," +
                "POS58A," +
                "MPRINT G58," +
                "HKA57," +
                "SMP-M240," +
                "MPT-II," +
                "MPT-II(BT4.0),"+
                "SMP-M240L," +
                "MPTII-LV," +
                "LP58B," +
                "MLP58A," +
                "MPT58-LV," +
                "KM-100," +
                "ELP-108ES," +
                "HTP-108K," +
                "HLP106B," +
                "HLP106A," +
                "HLP106D," +
                "HLP106E," +
                "HLP106S," +
                "LW-888," +
                "QR-580," +
                "DP-24," +
                "DP-34," +
                "LPQ58," +
                "LPQ80," +
                "SMP-L258," +
                "SMP-L380," +
                "L-2," +
                "L-3," +
                "AR5C," +
                "MPT8," +
                "M-8," +
                "MLP2," +
                "M-5," +
                "KM-200," +
                "ELP-188SS," +
                "R42,";


        /// <summary>
        /// KT312, MPD2 and LP58B. Both KT312 and MPD2 also appear in most of the other NIsbtn
        /// lists, though NIsbtnDownloadImageFMode and NIsbtnCodePageSetting hold MPD2 without
        /// KT312.
        /// </summary>
        public static string NIsbtnFontDownload = "KT312," +
                "MPD2," +
                "LP58B,";
        /// <summary>
        /// 40 names, starting with MPD2 and without KT312. It includes SM-L200, SM-L300 and SM-L204
        /// but none of SMP-M250 or MPTEII, and it leaves out the PPTII, LPQ_Serial and TP_Serial
        /// models.
        /// </summary>
        public static string NIsbtnDownloadImageFMode = "MPD2," +
                "LPQ118," +
                "JT888," +
                "KD-100," +
                "G42," +
                "DK888," +
                "DK888Pro," +
                "DK800," +
                "DK800Pro," +
                "SK888," +
                "SK888Plus," +
                "SK800," +
                "S2," +
                "京麦S2," +
                "G42D," +
                "DL-820T," +
                "DL-888D," +
                "DL-888T," +
                "LPG4," +
                "Q56C," +
                "KM-118," +
                "ELP-168ES," +
                "SM-L200," +
                "SM-L300," +
                "SM-L204," +
                "KM-100," +
                "HTP-108K," +
                "HLP106B," +
                "ELP-108ES," +
                "HLP106A," +
                "HLP106D," +
                "HLP106E," +
                "HLP106S," +
                "LW-888," +
                "QR-580," +
                "MLP2," +
                "M-5," +
                "KM-200," +
                "ELP-188SS," +
                "R42,";

        /// <summary>
        /// 36 names: MPD2, the LPQ118 to ELP-168ES block, LP58B, KM-100, HTP-108K, the HLP106
        /// variants with ELP-108ES, LW-888, QR-580 and the KM-200, ELP-188SS and R42 group. KT312
        /// is not a member.
        /// </summary>
        public static string NIsbtnCodePageSetting = "MPD2," +
                 "LPQ118," +
                 "JT888," +
                 "KD-100," +
                 "G42," +
                 "DK888," +
                 "DK888Pro," +
                 "DK800," +
                 "DK800Pro," +
                 "SK888," +
                 "SK888Plus," +
                 "SK800," +
                 "S2," +
                 "京麦S2," +
                 "G42D," +
                 "DL-820T," +
                 "DL-888D," +
                 "DL-888T," +
                 "LPG4," +
                 "Q56C," +
                 "KM-118," +
                 "ELP-168ES," +
                 "LP58B," +
                 "KM-100," +
                 "HTP-108K," +
                 "HLP106B," +
                 "ELP-108ES," +
                 "HLP106A," +
                 "HLP106D," +
                 "HLP106E," +
                 "HLP106S," +
                 "LW-888," +
                 "QR-580," +
                 "KM-200," +
                 "ELP-188SS," +
                 "R42,";
        /// <summary>
        /// 69 names beginning with MPD2, with no TP_Serial model. It is a separate literal from the
        /// ParameterSetting groups above, and KM-100S, KM-100NET, L-5, TP-44 and SP2430 from
        /// HLP106B_ParameterSetting are not in it, so a model can sit in a ParameterSetting group
        /// without being in this list.
        /// </summary>
        public static string IsbtnParameterSetting = "MPD2," +
                "DP-24," +
                "DP-34," +
                "LPQ58," +
                "LPQ80," +
                "SMP-M240," +
                "SMP-M240L," +
                "SMP-M250," +
                "SMP-L258," +
                "SMP-L380," +
                "SM-L200," +
                "SM-L300," +
                "SM-L204," +
                "MPTEII," +
                "MLP2," +
                "MPT-II," +
                "MPT-II(BT4.0)," +
                "MPTII-LV," +
                "MPT-III," +
                "M-1," +
                "M-2," +
                "AR5C," +
                "MPT8," +
                "M-8," +
                "LPQ118," +
                "JT888," +
                "KD-100," +
                "G42," +
                "DK888," +
                "DK888Pro," +
                "DK800," +
                "DK800Pro," +
                "SK888," +
                "SK888Plus," +
                "SK800," +
                "S2," +
                "京麦S2," +
                "G42D," +
                "DL-820T," +
                "DL-888D," +
                "DL-888T," +
                "LPG4," +
                "Q56C," +
                "KM-118," +
                "ELP-168ES," +
                "ELP-108ES," +
                "HLP106A," +
                "HLP106B," +
                "HLP106D," +
                "HLP106E," +
                "HLP106S," +
                "LW-888," +
                "QR-580," +
                "KM-100," +
                "HTP-108K," +
                "L-2," +
                "L-3," +
                "M-5," +
                "PPTII-A(ETH)," +
                "PPTII-A," +
                "PICCO," +
                "MAX 58," +
                "MPRINT G58," +
                "MLP58A," +
                "LP58B," +
                "HKA57," +
                "KM-200," +
                "ELP-188SS," +
                "R42,";
        /// <summary>
        /// KT312, MPD2, MLP58A and LP58B, followed by LPQ_Serial without L-2 and L-3, the MPT8
        /// group, MLP2, M-5, the HLP106 models and the LPQ118 to ELP-168ES block. No PPTII_Serial
        /// or TP_Serial model is here.
        /// </summary>
        public static string NIsbtnBarcodeTest = "KT312," +
                "MPD2," +
                "MLP58A," +
                "LP58B," +
                "DP-24," +
                "DP-34," +
                "LPQ58," +
                "LPQ80," +
                "AR5C," +
                "MPT8," +
                "M-8," +
                "SMP-L258," +
                "SMP-L380," +
                "MLP2," +
                "M-5," +
                "KM-100," +
                "HTP-108K," +
                "QR-580," +
                "LW-888," +
                "ELP-108ES," +
                "HLP106A," +
                "HLP106B," +
                "HLP106D," +
                "HLP106E," +
                "HLP106S," +
                "KM-200," +
                "ELP-188SS," +
                "R42,"+
                "LPQ118," +
                "JT888," +
                "KD-100," +
                "G42," +
                "DK888," +
                "DK888Pro," +
                "DK800," +
                "DK800Pro," +
                "SK888," +
                "SK888Plus," +
                "SK800," +
                "S2," +
                "京麦S2," +
                "G42D," +
                "DL-820T," +
                "DL-888D," +
                "DL-888T," +
                "LPG4," +
                "Q56C," +
                "KM-118," +
                "ELP-168ES,";

        /// <summary>
        /// Holds every PPTII_Serial name and every LPQ_Serial name, along with KT312, MPD2, LP58B,
        /// the HLP106 and block models, the MPT8 group and SMP-M240 to M-1. MLP58A is not a member,
        /// unlike in NIsbtnBarcodeTest and NIsbtnCodePageTest.
        /// </summary>
        public static string NIsbtnCharacterTest = "KT312," +
                        "MPD2," +
                        "PPTII-A(ETH),"+
                        "PPTII-A,"+
                        "PICCO,"+
                        "MAX 58,"+
                        "POS58A,"+
                        "MPRINT G58,"+
                        "MPT58-LV,"+
                        "LP58B,"+
                        "HKA57,"+
                        "KM-100,"+
                        "HTP-108K,"+
                        "LPQ118,"+
                        "JT888,"+
                        "KD-100,"+ 
                        "G42,"+
                        "DK888,"+
                        "DK888Pro,"+
                        "DK800,"+
                        "DK800Pro,"+
                        "SK888,"+
                        "SK888Plus,"+
                        "SK800,"+
                        "S2,"+
                        "京麦S2,"+
                        "G42D,"+
                        "DL-820T,"+
                        "DL-888D,"+
                        "DL-888T,"+
                        "LPG4,"+
                        "Q56C,"+
                        "KM-118,"+
                        "ELP-168ES,"+
                        "ELP-108ES,"+
                        "HLP106A,"+
                        "HLP106B,"+
                        "HLP106D,"+
                        "HLP106E,"+
                        "HLP106S,"+
                        "LW-888,"+
                        "QR-580,"+
                        "AR5C,"+
                        "MPT8,"+
                        "M-8,"+
                        "DP-24,"+
                        "DP-34,"+
                        "LPQ58,"+
                        "LPQ80,"+
                        "L-2,"+
                        "L-3,"+
                        "SMP-L258,"+
                        "SMP-L380,"+
                        "MLP2,"+
                        "M-5,"+
                        "KM-200,"+
                        "ELP-188SS,"+
                        "R42,"+
                        "SMP-M240,"+
                        "MPT-II,"+
                        "MPT-II(BT4.0),"+
                        "SMP-M240L,"+
                        "MPTII-LV,"+
                        "M-1,";

        /// <summary>
        /// KT312, MPD2, LP58A, MLP2 and M-5. LP58A is a separate entry from LP58B and MLP58A, and
        /// no other list names it. It shares only KT312 with OIsbtnBlockPrint.
        /// </summary>
        public static string NIsbtnBlockPrint = "KT312," +
                        "MPD2," +
                        "LP58A," +
                        "MLP2," +
                        "M-5,";

        /// <summary>
        /// CheckProtocol's nine names with KT312 in front, as a separate literal; editing
        /// CheckProtocol does not change it.
        /// </summary>
        public static string OIsbtnBlockPrint = "KT312," +
                       "LP58B," +
                       "DP-24," +
                       "DP-34," +
                       "LPQ58," +
                       "LPQ80," +
                       "L-2," +
                       "L-3," +
                       "SMP-L258," +
                       "SMP-L380,";
        /// <summary>
        /// 26 names: KT312 and MPD2, then the eight PPTII_Serial names and the eight LPQ_Serial
        /// names in those lists' own order, then MLP2, M-5 and SMP-M240 to M-1. The groups are
        /// written out, not concatenated, so later edits to PPTII_Serial or LPQ_Serial do not reach
        /// this list.
        /// </summary>
        public static string NIsbtnPrintConfigInfo = "KT312," +
                       "MPD2," +
                       "PPTII-A(ETH)," +
                       "PPTII-A," +
                       "PICCO," +
                       "MAX 58," +
                       "POS58A," +
                       "MPRINT G58," +
                       "MPT58-LV," +
                       "HKA57," +
                       "DP-24," +
                       "DP-34," +
                       "LPQ58," +
                       "LPQ80," +
                       "L-2," +
                       "L-3," +
                       "SMP-L258," +
                       "SMP-L380," +
                       "MLP2," +
                       "M-5," +
                       "SMP-M240," +
                       "MPT-II," +
                       "MPT-II(BT4.0),"+
                       "SMP-M240L," +
                       "MPTII-LV," +
                       "M-1,";
        /// <summary>
        /// ELGIN i7 is its only TP_Serial model; the rest cover KT312, MPD2, the PPTII and
        /// LPQ_Serial models, every StarProtocol name, the HLP106 and block models, the MPT8 group,
        /// M-1, M-2, M-5, M-6, MLP58A, LP58B, MPT58-LV and the KM-200 group.
        /// </summary>
        public static string NIsbtnCutPaper10Times = ",ELGIN i7," +
                    "KT312," +
                      "MPD2," +
                      "DP-24," +
                      "DP-34," +
                      "LPQ58," +
                      "LPQ80," +
                      "PPTII-A(ETH)," +
                      "PPTII-A," +
                      "PICCO," +
                      "MAX 58," +
                      "POS58A," +
                      "HKA57," +
                      "SMP-M240," +
                      "SMP-M250," +
                      "SMP-L258," +
                      "SMP-L380," +
                      "SM-L200," +
                      "SM-L300," +
                      "SM-L204," +
                      "MPRINT G58," +
                      "L-2," +
                      "L-3," +
                      "MLP2," +
                      "MPT-II," +
                      "MPT-II(BT4.0),"+
                      "MPTEII," +
                      "SMP-M240L," +
                      "MPTII-LV," +
                      "LPQ118," +
                      "JT888," +
                      "KD-100," +
                      "G42," +
                      "DK888," +
                      "DK888Pro," +
                      "DK800," +
                      "DK800Pro," +
                      "SK888," +
                      "SK888Plus," +
                      "SK800," +
                      "S2," +
                      "京麦S2," +
                      "G42D," +
                      "DL-820T," +
                      "DL-888D," +
                      "DL-888T," +
                      "LPG4," +
                      "Q56C," +
                      "KM-118," +
                      "ELP-168ES," +
                      "ELP-108ES," +
                      "HLP106A," +
                      "HLP106B," +
                      "HLP106D," +
                      "HLP106E," +
                      "HLP106S," +
                      "LW-888," +
                      "QR-580," +
                      "KM-100," +
                      "HTP-108K," +
                      "AR5C," +
                      "MPT8," +
                      "M-1," +
                      "M-2," +
                      "M-5," +
                      "M-6," +
                      "M-8," +
                      "MLP58A," +
                      "LP58B," +
                      "MPT58-LV," +
                      "KM-200," +
                      "ELP-188SS," +
                      "R42,";

        /// <summary>
        /// Takes only L-2 and L-3 from LPQ_Serial and only MPT58-LV from PPTII_Serial; the rest are
        /// KT312, MPD2, the StarProtocol and MPT-II models, the HLP106 and block models, the MPT8
        /// group, M-1 to M-8 and the KM-200 group.
        /// </summary>
        public static string NIsbtnMonyBoxTest = "KT312," +
                      "MPD2," +
                      "L-2," +
                      "L-3," +
                      "SMP-M240," +
                      "SMP-M250," +
                      "SM-L200," +
                      "SM-L300," +
                      "SM-L204," +
                      "MLP2," +
                      "MPT-II," +
                      "MPT-II(BT4.0)," +
                      "MPTEII," +
                      "SMP-M240L," +
                      "MPTII-LV," +
                      "LPQ118," +
                      "JT888," +
                      "KD-100," +
                      "G42," +
                      "DK888," +
                      "DK888Pro," +
                      "DK800," +
                      "DK800Pro," +
                      "SK888," +
                      "SK888Plus," +
                      "SK800," +
                      "S2," +
                      "京麦S2," +
                      "G42D," +
                      "DL-820T," +
                      "DL-888D," +
                      "DL-888T," +
                      "LPG4," +
                      "Q56C," +
                      "KM-118," +
                      "ELP-168ES," +
                      "ELP-108ES," +
                      "HLP106A," +
                      "HLP106B," +
                      "HLP106D," +
                      "HLP106E," +
                      "HLP106S," +
                      "LW-888," +
                      "QR-580," +
                      "KM-100," +
                      "HTP-108K," +
                      "AR5C," +
                      "MPT8," +
                      "M-1," +
                      "M-2," +
                      "M-5," +
                      "M-6," +
                      "M-8," +
                      "MLP58A," +
                      "MPT58-LV," +
                      "KM-200," +
                      "ELP-188SS," +
                      "R42,";

        /// <summary>
        /// Close to NIsbtnCharacterTest, but it includes MLP58A and has no L-2, L-3, or
        /// PPTII_Serial name other than MPT58-LV.
        /// </summary>
        public static string NIsbtnCodePageTest = "KT312," +
              "MPD2," +
                "MLP58A," +
                "LP58B," +
                "MPT58-LV," +
                "KM-100," +
                "ELP-108ES," +
                "HTP-108K," +
                "HLP106A," +
                "HLP106B," +
                "HLP106D," +
                "HLP106E," +
                "HLP106S," +
                "LW-888," +
                "QR-580," +
                "DP-24," +
                "DP-34," +
                "LPQ58," +
                "LPQ80," +
                "LPQ118," +
                "JT888," +
                "KD-100," +
                "G42," +
                "DK888," +
                "DK888Pro," +
                "DK800," +
                "DK800Pro," +
                "SK888," +
                "SK888Plus," +
                "SK800," +
                "S2," +
                "京麦S2," +
                "G42D," +
                "DL-820T," +
                "DL-888D," +
                "DL-888T," +
                "LPG4," +
                "Q56C," +
                "KM-118," +
                "ELP-168ES," +
                "AR5C," +
                "MPT8," +
                "M-8," +
                "SMP-L258," +
                "SMP-L380," +
                "MLP2," +
                "M-5," +
                "KM-200," +
                "ELP-188SS," +
                "R42," +
                "SMP-M240," +
                "MPT-II," +
                "MPT-II(BT4.0),"+
                "SMP-M240L," +
                "MPTII-LV," +
                "M-1,";

        /// <summary>
        /// No LPQ_Serial or PPTII_Serial model; it holds KT312, MPD2, MLP58A, the block and HLP106
        /// models, the MPT8 group, MLP2, M-5, the KM-200 group, SMP-M240, SMP-M240L, MPT-II and
        /// MPTII-LV. MPT-II(BT4.0) is not a member, and because entries end in a comma, "MPT-II,"
        /// does not occur inside "MPT-II(BT4.0),".
        /// </summary>
        public static string NIsbtnPrinterStatus = "KT312," +
                    "MPD2," +
                   "MLP58A," +
                   "LPQ118," +
                   "JT888," +
                   "KD-100," +
                   "G42," +
                   "DK888," +
                   "DK888Pro," +
                   "DK800," +
                   "DK800Pro," +
                   "SK888," +
                   "SK888Plus," +
                   "SK800," +
                   "S2," +
                   "京麦S2," +
                   "G42D," +
                   "DL-820T," +
                   "DL-888D," +
                   "DL-888T," +
                   "LPG4," +
                   "Q56C," +
                   "KM-118," +
                   "ELP-168ES," +
                   "ELP-108ES," +
                   "HLP106A," +
                   "HLP106B," +
                   "HLP106D," +
                   "HLP106E," +
                   "HLP106S," +
                   "KM-100," +
                   "HTP-108K," +
                   "LW-888," +
                   "QR-580," +
                   "AR5C," +
                   "MPT8," +
                   "M-8," +
                   "MLP2," +
                   "M-5," +
                   "KM-200," +
                   "KM-200," +
                   "ELP-188SS," +
                   "R42," +
                   "SMP-M240," +
                   "SMP-M240L," +
                   "MPT-II," +
                   "MPTII-LV,";

        public static string NIsbtnPrintText = "";

        /// <summary>
        /// Copy of TP_Serial taken during initialization. NCapQRCode names a different set of
        /// models.
        /// </summary>
        public static string Isbtn2DCodeTest = TP_Serial;

        /// <summary>
        /// Copy of TP_Serial, whereas NIsbtnPrintConfigInfo contains no TP_Serial model.
        /// </summary>
        public static string IsbtnPrintConfigCKSum = TP_Serial;

        /// <summary>
        /// The two ELGIN models; IsbtnLabelStyleSetting holds the same two entries as its own
        /// literal.
        /// </summary>
        public static string IsbtnPrintReceipt = "ELGIN i9," +
                    "ELGIN i7,";

        /// <summary>
        /// The same 21 names in the same order as HaveCuter, meaning TP_Serial without ELGIN i7; it
        /// is a separate literal from both.
        /// </summary>
        public static string IsbtnSetingAD = "TP801," +
                     "TP805," +
                     "TP806," +
                     "POS80A," +
                     "POS80B," +
                     "POS80C," +
                     "JZ-PT250," +
                     "JZ-PT350," +
                     "DT-210," +
                     "DT-230," +
                     "WT-810," +
                     "WT-820," +
                     "SMP-R381," +
                     "SMP-R385," +
                     "SMP-R386," +
                     "ELGIN i9," +
                     "MPRINT G80," +
                     "MAX80X," +
                     "HKA80," +
                     "STEP-5," +
                     "STEP-5e,";
        /// <summary>
        /// Thirty-three names written out, followed by HLP106_Serial, which is declared above and
        /// so already set here. The written part has no TP_Serial model and takes DP-24, DP-34,
        /// LPQ58 and LPQ80 from LPQ_Serial but not L-2, L-3, SMP-L258 or SMP-L380... those last two
        /// are written out too, while L-2 and L-3 are not.
        /// </summary>
        public static string NIsbtnHardwareInfo = "KT312," +
                 "MPD2," +
                "PPTII-A(ETH)," +
                "PPTII-A," +
                "PICCO," +
                "MAX 58," +
                "POS58A," +
                "MPRINT G58," +
                "LP58B," +
                "MLP58A," +
                "MPT58-LV," +
                "HKA57," +
                "DP-24," +
                "DP-34," +
                "LPQ58," +
                "LPQ80," +
                "SMP-M240," +
                "SMP-M250," +
                "SMP-L258," +
                "SMP-L380," +
                "SM-L200," +
                "SM-L300," +
                "SM-L204," +
                "MPTEII," +
                "MPT-II," +
                "MPT-II(BT4.0),"+
                "SMP-M240L," +
                "MPTII-LV," +
                "AR5C," +
                "MPT8," +
                "M-8," +
                "MLP2," +
                "M-5," +
                HLP106_Serial;


        /// <summary>
        /// Six names: KT312, MPD2, SMP-M240, SMP-M240L, MPT-II and MPTII-LV. NIsbtnIDSN, spelled
        /// with btn, holds only the first two, so the two near-identical field names give different
        /// results.
        /// </summary>
        public static string NIsButtonIDSN = "KT312," +
            "MPD2," +
            "SMP-M240," +
            "SMP-M240L," +
            "MPT-II,"+
            "MPTII-LV,";

        /// <summary>
        /// KT312 and MPD2 only.
        /// </summary>
        public static string NIsbtnIDSN = "KT312," +
            "MPD2,";

        /// <summary>
        /// Names the same three models as MPT8_Serial, written out rather than referencing it.
        /// </summary>
        public static string IsbtnRFID = "AR5C," +
            "MPT8," +
            "M-8";

        /// <summary>
        /// TP_Serial without ELGIN i9, ELGIN i7 and MPRINT G80, leaving 19 names.
        /// </summary>
        public static string IsbtnSellPrint = "TP801," +
            "TP805," +
            "TP806," +
            "POS80A," +
            "POS80B," +
            "POS80C," +
            "JZ-PT250," +
            "JZ-PT350," +
            "DT-210," +
            "DT-230," +
            "WT-810," +
            "WT-820," +
            "SMP-R381," +
            "SMP-R385," +
            "SMP-R386," +
            "MAX80X," +
            "HKA80," +
            "STEP-5," +
            "STEP-5e,";

        /// <summary>
        /// Same two ELGIN entries as IsbtnPrintReceipt.
        /// </summary>
        public static string IsbtnLabelStyleSetting = "ELGIN i9," +
            "ELGIN i7,";

        /// <summary>
        /// Copy of TP_Serial taken during initialization.
        /// </summary>
        public static string IsbtnDIPSetting = TP_Serial;

        /// <summary>
        /// Copy of TP_Serial taken during initialization.
        /// </summary>
        public static string IsbtnSetPaperWidth = TP_Serial;

        /// <summary>
        /// TP_Serial models except SMP-R381, SMP-R385, SMP-R386, ELGIN i7 and MPRINT G80, plus
        /// PPTII-A(ETH), MAX 58, POS58A, MPRINT G58 and TM-58L. TM-58L appears in no other list,
        /// and PPTII-A without (ETH) is not a member.
        /// </summary>
        public static string IsbtnEthernetSetting = "ELGIN i9," +
              "TP801," +
              "TP805," +
              "TP806," +
              "POS80A," +
              "POS80B," +
              "POS80C," +
             "JZ-PT250," +
             "JZ-PT350," +
             "DT-210," +
             "DT-230," +
             "WT-810," +
             "WT-820," +
             "PPTII-A(ETH)," +
             "MAX 58," +
             "POS58A," +
             "MPRINT G58," +
             "TM-58L," +
             "MAX80X," +
             "HKA80," +
             "STEP-5," +
             "STEP-5e,";

        /// <summary>
        /// The same 34 names in the same order as NConnectTest, kept as a separate literal.
        /// </summary>
        public static string IsbtnStartLearn = "LPQ118," +
                     "JT888," +
                     "KD-100," +
                     "G42," +
                     "DK888," +
                     "DK888Pro," +
                     "DK800," +
                     "DK800Pro," +
                     "SK888," +
                     "SK888Plus," +
                     "SK800," +
                     "S2," +
                     "京麦S2," +
                     "G42D," +
                     "DL-820T," +
                     "DL-888D," +
                     "DL-888T," +
                     "LPG4," +
                     "Q56C," +
                     "KM-118," +
                     "ELP-168ES," +
                     "ELP-108ES," +
                     "HLP106A," +
                     "HLP106B," +
                     "HLP106D," +
                     "HLP106E," +
                     "HLP106S," +
                     "LW-888," +
                     "QR-580," +
                     "KM-100," +
                     "HTP-108K," +
                     "KM-200," +
                     "ELP-188SS," +
                     "R42,";

        /// <summary>
        /// Same three names as R42_ParameterSetting and IsbtnSetManufactureDate; they are also the
        /// last three entries of IsbtnStartLearn.
        /// </summary>
        public static string IsbtnCLSLearnFlag = "KM-200," +
                     "ELP-188SS," +
                     "R42,";

        /// <summary>
        /// StarProtocol's five names in a different order, as a separate literal.
        /// </summary>
        public static string IsbtnMaintenanceCounter = "SMP-M250," +
                     "SM-L200," +
                     "SM-L300," +
                     "SM-L204," +
                     "MPTEII,";

        /// <summary>
        /// Only PPTII-A(ETH). PPTII_ADownloadWebPageDelay lists 70 models, so being in that list
        /// does not place a model here.
        /// </summary>
        public static string IsbtnDownloadWebPage = "PPTII-A(ETH),";

        /// <summary>
        /// Copy of TP_Serial taken during initialization.
        /// </summary>
        public static string IsbtnUSBSetting = TP_Serial;

        /// <summary>
        /// Takes StarProtocol's value during initialization; StarProtocol is declared above, so it
        /// is already set at this point.
        /// </summary>
        public static string IsbtnSetManufactureID = StarProtocol;

        /// <summary>
        /// Copy of TP_Serial taken during initialization.
        /// </summary>
        public static string IsbtnBlackMarkSetting = TP_Serial;

        /// <summary>
        /// TP_Serial followed by HLP106_Serial, 61 names; both are declared above, so neither part
        /// is missing. Since TP_Serial ends with a comma, STEP-5e and LPQ118 stay separate entries
        /// at the join.
        /// </summary>
        public static string IsbtnFactorySetting = TP_Serial + HLP106_Serial;

        /// <summary>
        /// Copy of LPQ_Serial taken during initialization.
        /// </summary>
        public static string IsbtnSetSecretKey = LPQ_Serial;

        /// <summary>
        /// Same three names as R42_ParameterSetting, written out again.
        /// </summary>
        public static string IsbtnSetManufactureDate = "KM-200," +
                 "ELP-188SS," +
                 "R42,";

        /// <summary>
        /// HLP106_Serial written twice and then LPQ_Serial: 86 entries but 47 distinct names, since
        /// the two source lists share no name. The repeat does not change which names are present.
        /// </summary>
        public static string IsbtnU = HLP106_Serial + HLP106_Serial + LPQ_Serial;

        /// <summary>
        /// Copy of EII_ParameterSetting: MPTEII, SMP-M250, SM-L200 and SM-L204, without SM-L300.
        /// </summary>
        public static string IsbtnStandby = EII_ParameterSetting;

        /// <summary>
        /// LPQ58 and HY58. IPS3, IPS4, IPS5 and IPS7 share no name, and their HY, HT and HD entries
        /// appear in no other list here.
        /// </summary>
        public static string IPS3 = "LPQ58,HY58,";

        /// <summary>
        /// LPQ80, HY80, LPQ118 and HY118; "HY80," does not occur inside IPS5's "HY880,", so the two
        /// stay distinct.
        /// </summary>
        public static string IPS4 = "LPQ80,HY80,LPQ118,HY118,";

        /// <summary>
        /// Four HLP106 letter variants without HLP106S, plus HT100, HT300, HY880, HY980 and LPG4.
        /// </summary>
        public static string IPS5 = "HLP106A,HLP106B,HLP106D,HLP106E,HT100,HT300,HY880,HY980,LPG4,";

        /// <summary>
        /// HD2000 and HY3000.
        /// </summary>
        public static string IPS7 = "HD2000,HY3000,";

        /// <summary>
        /// 43 names: exactly the union of CheckProtocol and NConnectTest, which share no name. It
        /// is built as its own literal, so a model added to either of those lists is not added
        /// here.
        /// </summary>
        public static string HaveTwoProtocol = "DP-24," +
                                        "DP-34," +
                                        "LPQ58," +
                                        "LPQ80," +
                                        "LPQ118," +
                                        "JT888," +
                                        "KD-100," +
                                        "G42," +
                                        "DK888," +
                                        "DK888Pro," +
                                        "DK800," +
                                        "DK800Pro," +
                                        "SK888," +
                                        "SK888Plus," +
                                        "SK800," +
                                        "S2," +
                                        "京麦S2," +
                                        "G42D," +
                                        "DL-820T," +
                                        "DL-888D," +
                                        "DL-888T," +
                                        "LPG4," +
                                        "Q56C," +
                                        "KM-118," +
                                        "ELP-168ES," +
                                        "LP58B," +
                                        "L-2," +
                                        "L-3," +
                                        "ELP-108ES," +
                                        "HLP106A," +
                                        "HLP106B," +
                                        "HLP106D," +
                                        "HLP106E," +
                                        "HLP106S," +
                                        "LW-888," +
                                        "QR-580," +
                                        "KM-100," +
                                        "HTP-108K," +
                                        "SMP-L258," +
                                        "SMP-L380," +
                                        "KM-200," +
                                        "ELP-188SS,"+
                                        "R42,";

        /// <summary>
        /// 37 names: HLP106_Serial without LPQ118 and KM-100NET. TSC_GetJourney_Command and
        /// TSC_GetVersion_Command hold the same entries in the same order as separate literals, so
        /// a model added to one of the three is missing from the other two until added there.
        /// </summary>
        public static string TSC_DFU_Command = "HLP106A," +
                                        "HLP106B," +
                                        "HLP106D," +
                                        "HLP106E," +
                                        "HLP106S," +
                                        "LW-888," +
                                        "QR-580," +
                                        "KM-100," +
                                        "KM-118," +
                                        "JT888," +
                                        "KD-100," +
                                        "G42," +
                                        "DK888," +
                                        "DK888Pro," +
                                        "DK800," +
                                        "DK800Pro," +
                                        "SK888," +
                                        "SK888Plus," +
                                        "SK800," +
                                        "S2," +
                                        "京麦S2," +
                                        "G42D," +
                                        "DL-820T," +
                                        "DL-888D," +
                                        "DL-888T," +
                                        "LPG4," +
                                        "Q56C," +
                                        "KM-100S," +
                                        "SP2430," +
                                        "L-5," +
                                        "TP-44," +
                                        "ELP-108ES," +
                                        "ELP-168ES," +
                                        "HTP-108K," +
                                        "KM-200," +
                                        "ELP-188SS,"+
                                        "R42,";

        /// <summary>
        /// Identical in content and order to TSC_DFU_Command.
        /// </summary>
        public static string TSC_GetJourney_Command = "HLP106A," +
                                              "HLP106B," +
                                              "HLP106D," +
                                              "HLP106E," +
                                              "HLP106S," +
                                              "LW-888," +
                                              "QR-580," +
                                              "KM-100," +
                                              "KM-118," +
                                              "JT888," +
                                              "KD-100," +
                                              "G42," +
                                              "DK888," +
                                              "DK888Pro," +
                                              "DK800," +
                                              "DK800Pro," +
                                              "SK888," +
                                              "SK888Plus," +
                                              "SK800," +
                                              "S2," +
                                              "京麦S2," +
                                              "G42D," +
                                              "DL-820T," +
                                              "DL-888D," +
                                              "DL-888T," +
                                              "LPG4," +
                                              "Q56C," +
                                              "KM-100S," +
                                              "SP2430," +
                                              "L-5," +
                                              "TP-44," +
                                              "ELP-108ES," +
                                              "ELP-168ES," +
                                              "HTP-108K," +
                                              "KM-200," +
                                              "ELP-188SS," +
                                              "R42,";

        /// <summary>
        /// Identical in content and order to TSC_DFU_Command and TSC_GetJourney_Command.
        /// </summary>
        public static string TSC_GetVersion_Command = "HLP106A," +
                                              "HLP106B," +
                                              "HLP106D," +
                                              "HLP106E," +
                                              "HLP106S," +
                                              "LW-888," +
                                              "QR-580," +
                                              "KM-100," +
                                              "KM-118," +
                                              "JT888," +
                                              "KD-100," +
                                              "G42," +
                                              "DK888," +
                                              "DK888Pro," +
                                              "DK800," +
                                              "DK800Pro," +
                                              "SK888," +
                                              "SK888Plus," +
                                              "SK800," +
                                              "S2," +
                                              "京麦S2," +
                                              "G42D," +
                                              "DL-820T," +
                                              "DL-888D," +
                                              "DL-888T," +
                                              "LPG4," +
                                              "Q56C," +
                                              "KM-100S," +
                                              "SP2430," +
                                              "L-5," +
                                              "TP-44," +
                                              "ELP-108ES," +
                                              "ELP-168ES," +
                                              "HTP-108K," +
                                              "KM-200," +
                                              "ELP-188SS," +
                                              "R42,";

        /// <summary>
        /// The 22 TP_Serial names in a different order, as its own literal, so it does not follow
        /// TP_Serial if that field is edited or reassigned.
        /// </summary>
        public static string CapPDF417 = "TP801," +
                                       "TP805," +
                                       "TP806," +
                                       "ELGIN i9," +
                                       "ELGIN i7," +
                                       "JZ-PT250," +
                                       "JZ-PT350," +
                                       "SMP-R381," +
                                       "SMP-R385," +
                                       "SMP-R386," +
                                       "MPRINT G80," +
                                       "MAX80X," +
                                       "DT-210," +
                                       "DT-230," +
                                       "WT-810," +
                                       "WT-820," +
                                       "POS80A," +
                                       "POS80B," +
                                       "POS80C," +
                                       "HKA80," +
                                       "STEP-5," +
                                       "STEP-5e,";

        /// <summary>
        /// Ten names: PPTII_Serial without PICCO and MPT58-LV, plus MPTII-LV, AR5C, MPT8 and M-8.
        /// </summary>
        public static string NCapQRCode = "PPTII-A(ETH)," +
                                        "PPTII-A," +
                                        "MAX 58," +
                                        "MPRINT G58," +
                                        "MPTII-LV," +
                                        "POS58A," +
                                        "AR5C," +
                                        "MPT8," +
                                        "M-8," +
                                        "HKA57,";

        /// <summary>
        /// 34 names, identical in order to IsbtnStartLearn; each is also in
        /// strHaveConnectTestPrinterList and HaveTwoProtocol.
        /// </summary>
        public static string NConnectTest = "LPQ118," +
                                      "JT888," +
                                      "KD-100," +
                                      "G42," +
                                      "DK888," +
                                      "DK888Pro," +
                                      "DK800," +
                                      "DK800Pro," +
                                      "SK888," +
                                      "SK888Plus," +
                                      "SK800," +
                                      "S2," +
                                      "京麦S2," +
                                      "G42D," +
                                      "DL-820T," +
                                      "DL-888D," +
                                      "DL-888T," +
                                      "LPG4," +
                                      "Q56C," +
                                      "KM-118," +
                                      "ELP-168ES," +
                                      "ELP-108ES," +
                                      "HLP106A," +
                                      "HLP106B," +
                                      "HLP106D," +
                                      "HLP106E," +
                                      "HLP106S," +
                                      "LW-888," +
                                      "QR-580," +
                                      "KM-100," +
                                      "HTP-108K," +
                                      "KM-200," +
                                      "ELP-188SS," +
                                      "R42,";
        /// <summary>
        /// Starts with TP_Serial, declared above, then adds every NConnectTest name, PPTII-A(ETH),
        /// the five StarProtocol models, MLP2 and M-5. MPD2 is not a member.
        /// </summary>
        public static string DFU_Command = TP_Serial +
                                           "LPQ118," +
                                           "JT888," +
                                           "KD-100," +
                                           "G42," +
                                           "DK888," +
                                           "DK888Pro," +
                                           "DK800," +
                                           "DK800Pro," +
                                           "SK888," +
                                           "SK888Plus," +
                                           "SK800," +
                                           "S2," +
                                           "京麦S2," +
                                           "G42D," +
                                           "DL-820T," +
                                           "DL-888D," +
                                           "DL-888T," +
                                           "LPG4," +
                                           "Q56C," +
                                           "KM-118," +
                                           "ELP-168ES," +
                                           "ELP-108ES," +
                                           "HLP106A," +
                                           "HLP106B," +
                                           "HLP106D," +
                                           "HLP106E," +
                                           "HLP106S," +
                                           "LW-888," +
                                           "QR-580," +
                                           "KM-100," +
                                           "HTP-108K," +
                                           "PPTII-A(ETH)," +
                                           "SMP-M250," +
                                           "SM-L200," +
                                           "SM-L300," +
                                           "SM-L204," +
                                           "MPTEII," +
                                           "MLP2," +
                                           "M-5," +
                                           "KM-200," +
                                           "ELP-188SS," +
                                           "R42,";

        /// <summary>
        /// Only MPD2, which DFU_Command does not contain, so the two lists do not overlap.
        /// </summary>
        public static string DFU_Command_NoCall = "MPD2,";

    }
}

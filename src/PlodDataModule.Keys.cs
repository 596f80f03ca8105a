/*
 * Gathers the string keys of the fetal examination data module in one class, each a public static
 * string field whose value is a short token such as "bpd" or "serc7c". Every initializer is a
 * literal, so no field depends on another and declaration order has no effect on the values. Keys
 * come in families that share a stem and differ by a suffix, for example a base key, a _niep or
 * _np variant, a radio key ending in r and a text key ending in t or txt. Most fields are
 * readonly, but the rest are plain static fields that any code can reassign, and every later
 * reader then gets the new string. Anything located through one of these keys depends on its
 * string value, not on the field name, so renaming a field leaves the stored token alone while
 * editing a value changes which entry it addresses.
 */
namespace Lormebex.Ciaza.Ciaza16
{
    using Lormebex;
    using System.Windows.Forms;

    public partial class PlodDataModule : AbstractDataModule
    {
        /// <summary>
        /// JAMA_KEY and CZASZKA_ROZMIAR_KEY share the jama stem; "jama_niep" here is a different
        /// string from JAMA_KOM's "jama_np" further down, and the two must stay different to
        /// address separate entries.
        /// </summary>
        public static readonly string JAMA_KEY = "jama";
        public static readonly string CZASZKA_ROZMIAR_KEY = "jama_niep";
        /// <summary>
        /// These four fields lack readonly, unlike the keys around them, so an assignment anywhere
        /// replaces the token for every later reader; readonly fields can only be set by their
        /// initializers.
        /// </summary>
        public static string ZYLA_PEPKOWA_CHECK = "zyla_pep_check";
        public static string REZERWA1 = "rez1b";
        /// <summary>
        /// Despite its name this field holds "rez1i", one of three rez1 values that differ only in
        /// their last letter (b, i, s); it is a separate entry from NIEMIAROWA_KEY's "niemiarowa".
        /// </summary>
        public static string NIEMIAROWA_CHECK = "rez1i";
        public static string REZERWA3 = "rez1s";

        /// <summary>
        /// The _inne suffix marks a separate entry beside the base key; PEPOWINA_INNA_KEY follows
        /// the same pattern with "pepow_inna".
        /// </summary>
        public static readonly string POLOZENIE_KEY = "pol";
        public static readonly string POLOZENIE_INNE_KEY = "pol_inne";

        public static readonly string USTAWIENIE_KEY = "ust";
        /// <summary>
        /// ASP_WARTOSC_KEY adds _wart to the asp stem, the same suffix used by HA_WART_KEY and
        /// CA_WART_KEY, while OS_WART_KEY puts extra text after it ("os_wart_serca").
        /// </summary>
        public static readonly string ASP_KEY = "asp";
        public static readonly string ASP_WARTOSC_KEY = "asp_wart";

        public static readonly string RUCHY_KEY = "ruchy";
        public static readonly string BPD_KEY = "bpd";

        /// <summary>
        /// Each biometry value is the lowercased stem of the field name, so HC_KEY is "hc" and
        /// FL_KEY is "fl"; HLs_KEY and FLs_KEY add a trailing s, giving "hls" and "fls", which are
        /// distinct from "hl" and "fl".
        /// </summary>
        public static readonly string HC_KEY = "hc";
        public static readonly string AC_KEY = "ac";
        public static readonly string FL_KEY = "fl";
        public static readonly string HL_KEY = "hl";
        public static readonly string HLs_KEY = "hls";
        public static readonly string FLs_KEY = "fls";

        /// <summary>
        /// The C variants append an upper-case C to an existing value, so HLs_KEYC is "hlsC" beside
        /// HLs_KEY's "hls"; the two strings differ only in that last character.
        /// </summary>
        public static readonly string HLs_KEYC = "hlsC";
        public static readonly string FLs_KEYC = "flsC";
        public static readonly string HL_KEYC = "hlC";

        /// <summary>
        /// Most of these values are the lowercased stem again, except GS_KEY, which holds "sac".
        /// The four ratio keys join two stems with an underscore, so FL_BPD_KEY gives "fl_bpd" and
        /// HC_AC_KEY gives "hc_ac".
        /// </summary>
        public static readonly string OBD_KEY = "obd";
        public static readonly string IOD_KEY = "iod";
        public static readonly string FIB_KEY = "fib";
        public static readonly string FT_KEY = "ft";
        public static readonly string TC_KEY = "tc";
        public static readonly string GS_KEY = "sac";
        public static readonly string TIB_KEY = "tib";
        public static readonly string ULN_KEY = "uln";
        public static readonly string FL_BPD_KEY = "fl_bpd";
        public static readonly string FL_HC_KEY = "fl_hc";
        public static readonly string FL_AC_KEY = "fl_ac";
        public static readonly string HC_AC_KEY = "hc_ac";

        public static readonly string SREDNI_WIEK_KEY = "sredni_wiek";


        /// <summary>
        /// MASA_RODZAJ_KEY ("masa_rodz") sits beside five masa_ keys, one per named variant; the
        /// three Hadlock keys differ only by the digits 1 to 3 ("masa_had1" to "masa_had3").
        /// </summary>
        public static readonly string MASA_RODZAJ_KEY = "masa_rodz";
        public static readonly string MASA_SHEPARD_KEY = "masa_shep";
        public static readonly string MASA_CAMPBELL_KEY = "masa_camp";
        public static readonly string MASA_HADLOCK1_KEY = "masa_had1";
        public static readonly string MASA_HADLOCK2_KEY = "masa_had2";
        public static readonly string MASA_HADLOCK3_KEY = "masa_had3";

        /// <summary>
        /// PLECDRUK_KEY ("plecdruk") is its own entry, separate from PLEC_KEY ("plec"), even though
        /// one value starts with the other.
        /// </summary>
        public static readonly string DETAL_KEY = "detal";
        public static readonly string PLEC_KEY = "plec";
        public static readonly string PLECDRUK_KEY = "plecdruk";

        public static readonly string DETAL_NIEPR_KEY = "detal_niep";

        public static readonly string TCD_KEY = "tcd";

        /// <summary>
        /// TCD_RODZAJ has no _KEY suffix in its name, but its value "tcd_rodz" follows the same
        /// stem plus _rodz form as MASA_RODZAJ_KEY and CI_RODZ_KEY.
        /// </summary>
        public static readonly string TCD_RODZAJ = "tcd_rodz";
        public static readonly string TCD_SNIJDERS_KEY = "tcd_snijders";

        /// <summary>
        /// Each finding here pairs a base key with a _niep key on the same stem, for example
        /// "szyja" and "szyja_niep"; the same pairing recurs for tkanka, kosciec, detal, lvot, rvot
        /// and the trzy_nacz keys.
        /// </summary>
        public static readonly string SZYJA_KEY = "szyja";
        public static readonly string SZYJA_NIEPR_KEY = "szyja_niep";

        public static readonly string TKANKA_KEY = "tkanka";
        public static readonly string TKANKA_NIEPR_KEY = "tkanka_niep";

        public static readonly string KOSCIEC_KEY = "kosciec";
        public static readonly string KOSCIEC_NIEPR_KEY = "kosciec_niep";

        public static readonly string KOMENTARZ_KEY = "koment";
        public static readonly string PEPOWINA_KEY = "pepow";
        public static readonly string PEPOWINA_INNA_KEY = "pepow_inna";
        /// <summary>
        /// ENABLED_DATA_KEY2 and ENABLED_DATA_KEY3 differ only in the trailing digit of
        /// "enabled_data2" and "enabled_data3".
        /// </summary>
        public static readonly string ENABLED_DATA_KEY2 = "enabled_data2";
        public static readonly string ENABLED_DATA_KEY3 = "enabled_data3";

        /// <summary>
        /// The Doppler index keys combine a vessel prefix (pep_, sr_, pr_, le_) with pi, sd or ri.
        /// PRAWA and LEWA declare PI, RI, SD while PEPOWINA and SRODKOWA declare PI, SD, RI, so
        /// each value follows its suffix and not its position. All of these are non-readonly
        /// fields.
        /// </summary>
        public static string PEPOWINA_PI_KEY = "pep_pi";
        public static string PEPOWINA_SD_KEY = "pep_sd";
        public static string PEPOWINA_RI_KEY = "pep_ri";

        public static string SRODKOWA_PI_KEY = "sr_pi";
        public static string SRODKOWA_SD_KEY = "sr_sd";
        public static string SRODKOWA_RI_KEY = "sr_ri";

        /// <summary>
        /// CPP_KEY and CPR_KEY differ in a single letter ("cpp", "cpr").
        /// </summary>
        public static string CPP_KEY = "cpp";
        public static string CPR_KEY = "cpr";
        public static string NIEMIAROWA_KEY = "niemiarowa";

        /// <summary>
        /// The _ob suffix appears on several stems ("fod_ob", "bpds_ob", "brzuch_ob"); FOD_KEY's
        /// plain "fod" is a separate entry from "fod_ob".
        /// </summary>
        public static readonly string FOD_OB_KEY = "fod_ob";
        public static readonly string FOD_KEY = "fod";

        public static readonly string BPDS_OB_KEY = "bpds_ob";

        public static readonly string BRZUCH_OB_KEY = "brzuch_ob";

        public static readonly string PRZED_TYL_KEY = "przed_tyl";
        public static readonly string BOCZ_BOCZ_KEY = "bocz_bocz";
        /// <summary>
        /// CI_KEY holds the two-letter value "ci", and CI_RODZ_KEY extends it to "ci_rodz".
        /// </summary>
        public static readonly string CI_KEY = "ci";
        public static readonly string CI_RODZ_KEY = "ci_rodz";

        public static readonly string RYTM_KEY = "rytm_zatok";
        public static readonly string WIELKOSC_KEY = "wielk_plod";
        public static readonly string SGA_KEY = "sga";

        public static readonly string TRZEWIA_KEY = "trzewia";
        public static readonly string TRZEWIA_ODWR_KEY = "trzewia_odwr";
        public static readonly string LVOT_KEY = "lvot";
        public static readonly string LVOT_NIEP_KEY = "lvot_niep";
        public static readonly string RVOT_KEY = "rvot";
        public static readonly string RVOT_NIEP_KEY = "rvot_niep";
        /// <summary>
        /// In the 3VT keys the "3vt" text comes at the very end, after _niep when present, so the
        /// _niep variant is "trzy_nacz_niep3vt" and not "trzy_nacz3vt_niep".
        /// </summary>
        public static readonly string TRZY_NACZ_KEY = "trzy_nacz";
        public static readonly string TRZY_NACZ_NIEP_KEY = "trzy_nacz_niep";
        public static readonly string TRZY_NACZ3VT_KEY = "trzy_nacz3vt";
        public static readonly string TRZY_NACZ3VT_NIEP_KEY = "trzy_nacz_niep3vt";
        /// <summary>
        /// OS_KEY is "os_serca", OS_WART_KEY is "os_wart_serca" and OS_NIEP_KEY is "os_niep", so
        /// the three do not share one common prefix beyond "os_".
        /// </summary>
        public static readonly string OS_WART_KEY = "os_wart_serca";
        public static readonly string OS_KEY = "os_serca";
        public static readonly string OS_NIEP_KEY = "os_niep";
        public static readonly string HA_WART_KEY = "ha_wart";
        public static readonly string CA_WART_KEY = "ca_wart";
        /// <summary>
        /// The field names do not follow the value order: HACA_KEY holds "ha_ca_div" while HA_KEY
        /// holds the shorter "ha_ca", so check the value before reusing either.
        /// </summary>
        public static readonly string HACA_KEY = "ha_ca_div";
        public static readonly string HA_KEY = "ha_ca";

        public static readonly string HA_NIEPR_KEY = "ha_niep";

        /// <summary>
        /// ZYLA_KEY ("zyla_pepowinowa") is separate from ZYLA_PEPKOWA_CHECK ("zyla_pep_check")
        /// declared at the top; both are non-readonly.
        /// </summary>
        public static string ZYLA_KEY = "zyla_pepowinowa";

        public static string PRAWA_PI_KEY = "pr_pi";
        public static string PRAWA_RI_KEY = "pr_ri";
        public static string PRAWA_SD_KEY = "pr_sd";

        public static string LEWA_PI_KEY = "le_pi";
        public static string LEWA_RI_KEY = "le_ri";
        public static string LEWA_SD_KEY = "le_sd";

        /// <summary>
        /// UKM_LN_KEY and UKM_PN_KEY differ only in their fourth letter ("ukmln", "ukmpn").
        /// </summary>
        public static string UKM_LN_KEY = "ukmln";
        public static string UKM_PN_KEY = "ukmpn";

        public static readonly string FALA_PRAWA_KEY = "fala_pr";
        public static readonly string FALA_LEWA_KEY = "fala_le";
        /// <summary>
        /// FALD_VAL holds the mixed-case string "fladVal", so a lookup must use that exact spelling
        /// and case.
        /// </summary>
        public static readonly string FALD_VAL = "fladVal";

        /// <summary>
        /// The RADIO and KOM fields pair a _r key with a _np key on the same stem, so LUKORTY_RADIO
        /// is "lukaorty_r" and LUKORTY_KOM is "lukaorty_np"; the stems in the values can differ
        /// from the field names.
        /// </summary>
        public static readonly string JAMA_KOM = "jama_np";
        public static readonly string LUKORTY_RADIO = "lukaorty_r";
        public static readonly string LUKORTY_KOM = "lukaorty_np";
        public static readonly string LUKTETN_RADIO = "luktetn_r";
        public static readonly string LUKTETN_KOM = "luktetn_np";
        public static readonly string SPLYWZYL_RADIO = "splywzyl_r";
        public static readonly string SPLYWZYL_KOM = "splywzyl_np";
        /// <summary>
        /// The pspd keys share one stem and four different endings: _przeplyw, _check, _falaa and
        /// _koment.
        /// </summary>
        public static readonly string PSPD_PRZEPLYW_KEY = "pspd_przeplyw";
        public static readonly string PSPD_FALA_CHECK = "pspd_check";
        public static readonly string PSPD_FALAA_KEY = "pspd_falaa";
        public static readonly string PSPD_KOMENT_KEY = "pspd_koment";

        /// <summary>
        /// NACZOBW uses the same stem three ways: _c for the check key, _r for the radio key and
        /// _np for the comment key.
        /// </summary>
        public static readonly string NACZOBW_CHECK = "naczobw_c";
        public static readonly string NACZOBW_RADIO = "naczobw_r";
        public static readonly string NACZOBW_KOM = "naczobw_np";

        /// <summary>
        /// TEST_KOSCNOSOWA_CHECK and TEST_TRISOMIAWYW_CHECK hold the values "koscnosowachecktr" and
        /// "checktaksw", which do not follow the stem-plus-suffix pattern of the surrounding keys.
        /// </summary>
        public static readonly string TEST_KOSCNOSOWA_CHECK = "koscnosowachecktr";
        public static readonly string TEST_TRISOMIAWYW_CHECK = "checktaksw";

        /// <summary>
        /// Each TEST value is built from the field name lowercased without underscores, so
        /// TEST_MA_snC gives "masnc" and TEST_MA_hhVMA gives "mahhvma". The series varies in three
        /// places: the ma, mant or mantnb prefix, sn or hh, and C or V, with an optional trailing
        /// ma.
        /// </summary>
        public static readonly string TEST_MA_snC = "masnc";
        public static readonly string TEST_MA_snV = "masnv";
        public static readonly string TEST_MA_hhC = "mahhc";
        public static readonly string TEST_MA_hhV = "mahhv";
        public static readonly string TEST_MA_snCMA = "masncma";
        public static readonly string TEST_MA_snVMA = "masnvma";
        public static readonly string TEST_MA_hhCMA = "mahhcma";
        public static readonly string TEST_MA_hhVMA = "mahhvma";

        /// <summary>
        /// The MANT series uses the same pattern with the prefix mant, so TEST_MANT_hhCMA becomes
        /// "manthhcma"; the mantnb prefix in the next block keeps these values distinct.
        /// </summary>
        public static readonly string TEST_MANT_snCMA = "mantsncma";
        public static readonly string TEST_MANT_snVMA = "mantsnvma";
        public static readonly string TEST_MANT_hhCMA = "manthhcma";
        public static readonly string TEST_MANT_hhVMA = "manthhvma";

        public static readonly string TEST_MANTNB_snCMA = "mantnbsncma";
        public static readonly string TEST_MANTNB_snVMA = "mantnbsnvma";
        public static readonly string TEST_MANTNB_hhCMA = "mantnbhhcma";
        public static readonly string TEST_MANTNB_hhVMA = "mantnbhhvma";

        /// <summary>
        /// Side is marked by an upper-case L or P at the end of the value, as in "kosc_obP" and
        /// "koscL"; KOSC_OB_KEY6 and KOSC_WID_KEY6 put the 6 in different places ("kosc_ob6",
        /// "kosc6wid"), and neither equals "kosc6", which UKLADKOSTNE_TANTOFOR1_KEY uses.
        /// </summary>
        public static readonly string KOSC_OB_KEYP = "kosc_obP";
        public static readonly string KOSC_OB_KEYL = "kosc_obL";
        public static readonly string KOSC_WID_KEYL = "koscL";
        public static readonly string KOSC_WID_KEYP = "koscP";

        public static readonly string KOSC_DLUG_KEYL = "kosc_dlugL";
        public static readonly string KOSC_DLUG_KEYP = "kosc_dlugP";

        public static readonly string KOSC_OB_KEY6 = "kosc_ob6";
        public static readonly string KOSC_WID_KEY6 = "kosc6wid";

        public static readonly string CRL_KEY = "crl";
        public static readonly string NT_KEY = "nt";

        /// <summary>
        /// All marker fields are non-readonly. Most values start with "marker_", but MARKER_MD
        /// holds "mmaindis".
        /// </summary>
        public static string MARKER_KN = "marker_kn";
        public static string MARKER_KNHIPOPLAZJA = "marker_knhipo";
        public static string MARKER_MD = "mmaindis";
        public static string MARKER_FK = "marker_fk";
        public static string MARKER_KKR = "marker_kkr";
        public static string MARKER_KKU = "marker_kku";
        public static string MARKER_NW = "marker_nw";
        public static string MARKER_OH = "marker_oh";
        public static string MARKER_HJ = "marker_hj";

        public static string MARKER_NS_VSD = "marker_vsd";
        public static string MARKER_NS_PWO = "marker_pwo";
        public static string MARKER_NS_TR = "marker_tr";
        public static string MARKER_NS_DLP = "marker_dlp";
        public static string MARKER_INNE_MARKERY = "marker_inne";

        /// <summary>
        /// The DV, B and N marker series each number their entries independently, so one marker
        /// name gets different digits in each series, for example MARKER_HJ_DV is "marker_dv7",
        /// MARKER_HJ_B is "marker_b8" and MARKER_HJ_N is "marker_n5". Match keys across series by
        /// field name, not by digit.
        /// </summary>
        public static string MARKER_CUN_DV = "marker_dv1";
        public static string MARKER_FK6_DV = "marker_dv2";
        public static string MARKER_VSD_DV = "marker_dv3";
        public static string MARKER_DPL_DV = "marker_dv4";
        public static string MARKER_Pie_DV = "marker_dv5";
        public static string MARKER_WwO_DV = "marker_dv6";
        public static string MARKER_HJ_DV = "marker_dv7";
        public static string MARKER_NZT_DV = "marker_dv8";
        /// <summary>
        /// The _DV test keys add "_dv" to the value of the matching plain test key, so
        /// TEST_MA_snCMA ("masncma") becomes TEST_MA_snCMA_DV ("masncma_dv"); the _B and _N blocks
        /// below append "_b" and "_n" the same way.
        /// </summary>
        public static readonly string TEST_MA_snCMA_DV = "masncma_dv";
        public static readonly string TEST_MA_snVMA_DV = "masnvma_dv";
        public static readonly string TEST_MA_hhCMA_DV = "mahhcma_dv";
        public static readonly string TEST_MA_hhVMA_DV = "mahhvma_dv";

        public static readonly string TEST_MANT_snCMA_DV = "mantsncma_dv";
        public static readonly string TEST_MANT_snVMA_DV = "mantsnvma_dv";
        public static readonly string TEST_MANT_hhCMA_DV = "manthhcma_dv";
        public static readonly string TEST_MANT_hhVMA_DV = "manthhvma_dv";

        public static readonly string TEST_MANTNB_snCMA_DV = "mantnbsncma_dv";
        public static readonly string TEST_MANTNB_snVMA_DV = "mantnbsnvma_dv";
        public static readonly string TEST_MANTNB_hhCMA_DV = "mantnbhhcma_dv";
        public static readonly string TEST_MANTNB_hhVMA_DV = "mantnbhhvma_dv";

        /// <summary>
        /// The B series numbers run from b1 to b9, and its order (KKU, FK6, KKR, FK5 and so on) is
        /// its own and does not follow the DV series.
        /// </summary>
        public static string MARKER_KKU_B = "marker_b1";
        public static string MARKER_FK6_B = "marker_b2";
        public static string MARKER_KKR_B = "marker_b3";
        public static string MARKER_FK5_B = "marker_b4";
        public static string MARKER_Inny_B = "marker_b5";
        public static string MARKER_Pie_B = "marker_b6";
        public static string MARKER_OH_B = "marker_b7";
        public static string MARKER_HJ_B = "marker_b8";
        public static string MARKER_MD_B = "marker_b9";

        public static readonly string TEST_MA_snCMA_B = "masncma_b";
        public static readonly string TEST_MA_snVMA_B = "masnvma_b";
        public static readonly string TEST_MA_hhCMA_B = "mahhcma_b";
        public static readonly string TEST_MA_hhVMA_B = "mahhvma_b";

        public static readonly string TEST_MANT_snCMA_B = "mantsncma_b";
        public static readonly string TEST_MANT_snVMA_B = "mantsnvma_b";
        public static readonly string TEST_MANT_hhCMA_B = "manthhcma_b";
        public static readonly string TEST_MANT_hhVMA_B = "manthhvma_b";

        /// <summary>
        /// Traced example: TEST_MANTNB_hhVMA_B takes the mantnb prefix, hh, V, the trailing ma and
        /// the _b suffix, which gives "mantnbhhvma_b".
        /// </summary>
        public static readonly string TEST_MANTNB_snCMA_B = "mantnbsncma_b";
        public static readonly string TEST_MANTNB_snVMA_B = "mantnbsnvma_b";
        public static readonly string TEST_MANTNB_hhCMA_B = "mantnbhhcma_b";
        public static readonly string TEST_MANTNB_hhVMA_B = "mantnbhhvma_b";

        /// <summary>
        /// The N series holds six markers numbered n1 to n6; MARKER_FK5_N is "marker_n2" while
        /// MARKER_FK5_B is "marker_b4".
        /// </summary>
        public static string MARKER_KKU_N = "marker_n1";
        public static string MARKER_FK5_N = "marker_n2";
        public static string MARKER_KKR_N = "marker_n3";
        public static string MARKER_OH_N = "marker_n4";
        public static string MARKER_HJ_N = "marker_n5";
        public static string MARKER_Pie_N = "marker_n6";

        public static readonly string TEST_MA_snCMA_N = "masncma_n";
        public static readonly string TEST_MA_snVMA_N = "masnvma_n";
        public static readonly string TEST_MA_hhCMA_N = "mahhcma_n";
        public static readonly string TEST_MA_hhVMA_N = "mahhvma_n";

        public static readonly string TEST_MANT_snCMA_N = "mantsncma_n";
        public static readonly string TEST_MANT_snVMA_N = "mantsnvma_n";
        public static readonly string TEST_MANT_hhCMA_N = "manthhcma_n";
        public static readonly string TEST_MANT_hhVMA_N = "manthhvma_n";

        public static readonly string TEST_MANTNB_snCMA_N = "mantnbsncma_n";
        public static readonly string TEST_MANTNB_snVMA_N = "mantnbsnvma_n";
        public static readonly string TEST_MANTNB_hhCMA_N = "mantnbhhcma_n";
        public static readonly string TEST_MANTNB_hhVMA_N = "mantnbhhvma_n";


        /// <summary>
        /// Each GA check key puts "ga" before a stem and adds "_c", so GA_AC_CHECK gives "gaac_c".
        /// These are non-readonly fields.
        /// </summary>
        public static string GA_AC_CHECK = "gaac_c";
        public static string GA_BPD_CHECK = "gabpd_c";
        public static string GA_TCD_CHECK = "gatcd_c";
        public static string GA_FL_CHECK = "gafl_c";
        public static string GA_TC_CHECK = "gatc_c";
        public static string GA_HC_CHECK = "gahc_c";
        public static string GA_OBD_CHECK = "gaobd_c";
        public static string GA_FIB_CHECK = "gafib_c";
        /// <summary>
        /// GA_IOD_CHECK holds "gafiib_c", which shares the fib stem with GA_FIB_CHECK's "gafib_c";
        /// the two values differ only by one extra i, so editing either must keep them distinct.
        /// </summary>
        public static string GA_IOD_CHECK = "gafiib_c";
        public static string GA_FT_CHECK = "gaft_c";
        public static string GA_HL_CHECK = "gahl_c";
        public static string GA_TIB_CHECK = "gatib_c";
        public static string GA_ULN_CHECK = "gauln_c";

        public static string ZLA_WIZ_CHECK = "wizcheck";
        public static string ZLA_WIZ_KOMENT = "wizkoment";

        /// <summary>
        /// Anomaly keys are a region stem followed by a running number, as in "glowa1" to "glowa5".
        /// The numbers follow the order of assignment and do not group related findings, so a new
        /// key takes the next unused number for its stem.
        /// </summary>
        public static readonly string GLOWA_ANENCEFALIA_KEY = "glowa1";
        public static readonly string GLOWA_ACRANIA_KEY = "glowa2";
        public static readonly string GLOWA_MIKROCEFALIA_KEY = "glowa3";
        public static readonly string GLOWA_MEGACEFALIA_KEY = "glowa4";
        public static readonly string GLOWA_INNE_KEY = "glowa5";

        public static readonly string MOZG_POSZERZENIE_KEY = "mozg1";
        public static readonly string MOZG_WODOGLOWIE_KEY = "mozg2";
        public static readonly string MOZG_HOLOPROZENCEFALIA_KEY = "mozg3";
        public static readonly string MOZG_AGENEZJA_KEY = "mozg4";
        public static readonly string MOZG_ZESPOL_KLASYCZNY_KEY = "mozg5";
        public static readonly string MOZG_ZESPOL_WARIANT_KEY = "mozg6";
        public static readonly string MOZG_SCHIZENCEFALIA_KEY = "mozg7";
        public static readonly string MOZG_TORBIELESN_KEY = "mozg8";
        public static readonly string MOZG_TORBIELEP_KEY = "mozg9";
        public static readonly string MOZG_TETNIAKGAL_KEY = "mozg10";
        public static readonly string MOZG_GUZ_KEY = "mozg11";
        public static readonly string MOZG_INNE_KEY = "mozg12";
        /// <summary>
        /// MOZG_AGENEZJACHECK_KEY is "mozg13", not a suffixed form of MOZG_AGENEZJA_KEY's "mozg4",
        /// so the check key cannot be derived from the base key.
        /// </summary>
        public static readonly string MOZG_AGENEZJACHECK_KEY = "mozg13";
        public static readonly string MOZG_HOLOPROZ_RADIO_KEY = "mozg14";

        public static readonly string TWARZOCZASZKA_HIPERTELORYZM_KEY = "twarz1";
        public static readonly string TWARZOCZASZKA_HIPOTELORYZM_KEY = "twarz2";
        public static readonly string TWARZOCZASZKA_MICROF_KEY = "twarz3";
        public static readonly string TWARZOCZASZKA_ANOF_KEY = "twarz4";
        public static readonly string TWARZOCZASZKA_ROZSZCZEPWARGI_KEY = "twarz5";
        public static readonly string TWARZOCZASZKA_ROZCZEPPODN_KEY = "twarz6";
        public static readonly string TWARZOCZASZKA_MIKROGNACJA_KEY = "twarz7";
        public static readonly string TWARZOCZASZKA_PROBOSCIS_KEY = "twarz8";
        public static readonly string TWARZOCZASZKA_GUZ_KEY = "twarz9";
        public static readonly string TWARZOCZASZKA_INNE_KEY = "twarz10";
        /// <summary>
        /// The two radio keys are "twarz11" and "twarz12", numbered after TWARZOCZASZKA_INNE_KEY
        /// rather than next to "twarz5" and "twarz6", whose findings they accompany by name.
        /// </summary>
        public static readonly string TWARZOCZASZKA_ROZSZCZEPWARGIRADIO_KEY = "twarz11";
        public static readonly string TWARZOCZASZKA_ROZCZEPPODNRADIO_KEY = "twarz12";

        public static readonly string KREGOSLUP_ROZSZCZEP_KEY = "kregoslup1";
        public static readonly string KREGOSLUP_POTWORNIAK_KEY = "kregoslup2";
        public static readonly string KREGOSLUP_INNE_KEY = "kregoslup3";
        public static readonly string KREGOSLUP_BANAN_KEY = "kregoslup4";
        public static readonly string KREGOSLUP_CYTRYNA_KEY = "kregoslup5";
        /// <summary>
        /// KREGOSLUP_POTWORNIAKRADIO_KEY takes "kregoslup6" while the base POTWORNIAK key is
        /// "kregoslup2".
        /// </summary>
        public static readonly string KREGOSLUP_POTWORNIAKRADIO_KEY = "kregoslup6";

        public static readonly string PIERS_GRUCZOLAK_KEY = "piers1";
        public static readonly string PIERS_PRZEPUKLINA_KEY = "piers2";
        public static readonly string PIERS_HYDROTHORAX_KEY = "piers3";
        public static readonly string PIERS_SEKWESTRACJA_KEY = "piers4";
        public static readonly string PIERS_GUZ_KEY = "piers5";
        public static readonly string PIERS_INNE_KEY = "piers6";

        public static readonly string SCIANABRZUCH_PRZEPUKLINA_KEY = "scianabrzuch1";
        public static readonly string SCIANABRZUCH_WYTRZEWIENIE_KEY = "scianabrzuch2";
        public static readonly string SCIANABRZUCH_WYTRZEWIENIEMOCZ_KEY = "scianabrzuch3";
        /// <summary>
        /// This key takes the value "scianabrzuch3b", so the keys declared after it keep the
        /// numbers 4 and 5.
        /// </summary>
        public static readonly string SCIANABRZUCH_WYTRZEWIENIEMOCZKLOAKA_KEY = "scianabrzuch3b";
        public static readonly string SCIANABRZUCH_BDYSTALK_KEY = "scianabrzuch4";
        public static readonly string SCIANABRZUCH_INNE_KEY = "scianabrzuch5";

        public static readonly string BRZUCH_ATREZJAPRZELYK_KEY = "brzuch1";
        public static readonly string BRZUCH_ATREZJA12_KEY = "brzuch2";
        public static readonly string BRZUCH_NIEDROZNOSCJELITA_KEY = "brzuch3";
        public static readonly string BRZUCH_HIRSCHPRUNG_KEY = "brzuch4";
        /// <summary>
        /// BRZUCH_ZWAPNIENIAWATROBY_KEY ("brzuch5") and BRZUCH_ZWAPNIENIAWATROBY2_KEY ("brzuch9")
        /// are separate entries four numbers apart.
        /// </summary>
        public static readonly string BRZUCH_ZWAPNIENIAWATROBY_KEY = "brzuch5";
        public static readonly string BRZUCH_SMOLKOWEZAPALENIE_KEY = "brzuch6";
        public static readonly string BRZUCH_HEPATOMEGALIA_KEY = "brzuch7";
        public static readonly string BRZUCH_SPLENOMEGALIA_KEY = "brzuch8";
        public static readonly string BRZUCH_ZWAPNIENIAWATROBY2_KEY = "brzuch9";
        public static readonly string BRZUCH_TORBIEL_KEY = "brzuch10";
        public static readonly string BRZUCH_GUZ_KEY = "brzuch11";
        public static readonly string BRZUCH_INNE_KEY = "brzuch12";

        public static readonly string UKLADMOCZ_AGENEZJANEREK_KEY = "mocz1";
        public static readonly string UKLADMOCZ_DZIECIECYZESPOL_KEY = "mocz2";
        public static readonly string UKLADMOCZ_INNE_KEY = "mocz3";
        public static readonly string UKLADMOCZ_POTTER2_KEY = "mocz4";
        public static readonly string UKLADMOCZ_POTTER3_KEY = "mocz5";
        public static readonly string UKLADMOCZ_PIELEKTAZJE_KEY = "mocz6";
        public static readonly string UKLADMOCZ_WODONERCZE_KEY = "mocz7";
        /// <summary>
        /// UKLADMOCZ_WODONERCZERADIO_KEY appends "rad" to the value of UKLADMOCZ_WODONERCZE_KEY,
        /// giving "mocz7rad" beside "mocz7".
        /// </summary>
        public static readonly string UKLADMOCZ_WODONERCZERADIO_KEY = "mocz7rad";
        public static readonly string UKLADMOCZ_ZASTAWKACEWKI_KEY = "mocz8";

        public static readonly string UKLADKOSTNE_STOPAKONSKA_KEY = "kosc1";
        public static readonly string UKLADKOSTNE_POLIDAKTYLIA_KEY = "kosc2";
        public static readonly string UKLADKOSTNE_WADAKONCZYNGORA_KEY = "kosc3";
        public static readonly string UKLADKOSTNE_WADAKONCZYNDOL_KEY = "kosc4";
        public static readonly string UKLADKOSTNE_NAKLADAJACEPALCE_KEY = "kosc5";
        /// <summary>
        /// From kosc6 to kosc11 each finding has a base key and a check key with "ch" appended, for
        /// example "kosc6" and "kosc6ch"; kosc9 also has a text key "kosc9txt". These values stay
        /// distinct from the KOSC_ side keys above because those contain letters or an underscore
        /// after "kosc".
        /// </summary>
        public static readonly string UKLADKOSTNE_TANTOFOR1_KEY = "kosc6";
        public static readonly string UKLADKOSTNE_TANTOFOR1CHECK_KEY = "kosc6ch";
        public static readonly string UKLADKOSTNE_TANTOFOR2_KEY = "kosc7";
        public static readonly string UKLADKOSTNE_TANTOFOR2CHECK_KEY = "kosc7ch";
        public static readonly string UKLADKOSTNE_ACHONDROGENEZJA_KEY = "kosc8";
        public static readonly string UKLADKOSTNE_ACHONDROGENEZJACHECK_KEY = "kosc8ch";
        public static readonly string UKLADKOSTNE_OSTEOGENESIS_KEY = "kosc9";
        public static readonly string UKLADKOSTNE_OSTEOGENESISCHECK_KEY = "kosc9ch";
        public static readonly string UKLADKOSTNE_OSTEOGENESIS_TEXT_KEY = "kosc9txt";
        public static readonly string UKLADKOSTNE_HYPOSFATAZJA_KEY = "kosc10";
        public static readonly string UKLADKOSTNE_HYPOSFATAZJACHECK_KEY = "kosc10ch";
        public static readonly string UKLADKOSTNE_ACHONDROPLAZJA_KEY = "kosc11";
        public static readonly string UKLADKOSTNE_ACHONDROPLAZJACHECK_KEY = "kosc11ch";
        public static readonly string UKLADKOSTNE_DYSPLAZJAKAMPOMELICZNA_KEY = "kosc12";
        public static readonly string UKLADKOSTNE_AMPUTACJA_KEY = "kosc13";
        public static readonly string UKLADKOSTNE_GUZ_KEY = "kosc14";
        public static readonly string UKLADKOSTNE_INNE_KEY = "kosc15";

        //СЕРЦЕ

        public static readonly string SERCE_WYBOR_KEY = "sercch";
        /// <summary>
        /// The heart keys use a number per finding and letter suffixes for related entries: c for
        /// check, d for double, r for radio and t for text. HLHS traces as "serc7", "serc7c",
        /// "serc7r1", "serc7r2", "serc7r2t" and "serc7d".
        /// </summary>
        public static readonly string SERCE_VSD_KEY = "serc1";
        public static readonly string SERCE_VSDCHECK_KEY = "serc1c";
        public static readonly string SERCE_AVSD_KEY = "serc2";
        public static readonly string SERCE_AVSDRADIO_KEY = "serc2r";
        public static readonly string SERCE_1KOMORA_KEY = "serc3";
        public static readonly string SERCE_1KOMORACHECK_KEY = "serc3c";
        public static readonly string SERCE_AS_KEY = "serc4";
        public static readonly string SERCE_ASCHECK_KEY = "serc4c";
        public static readonly string SERCE_ASDOUBLE_KEY = "serc4d";
        public static readonly string SERCE_CoA_KEY = "serc5";
        public static readonly string SERCE_CoACHECK_KEY = "serc5c";
        public static readonly string SERCE_CoADOUBLE_KEY = "serc5d";
        public static readonly string SERCE_PRZERWANYLUK_KEY = "serc6";
        public static readonly string SERCE_PRZERWANYLUKCHECK_KEY = "serc6c";
        public static readonly string SERCE_PRZERWANYLUKDOUBLE_KEY = "serc6d";
        public static readonly string SERCE_HLHS_KEY = "serc7";
        public static readonly string SERCE_HLHSCHECK_KEY = "serc7c";
        public static readonly string SERCE_HLHSRADIOOWALNY_KEY = "serc7r1";
        public static readonly string SERCE_HLHSRADIOPRZEPLYW_KEY = "serc7r2";
        public static readonly string SERCE_HLHSTEXTPRZEPLYW_KEY = "serc7r2t";
        public static readonly string SERCE_HLHSDOUBLE_KEY = "serc7d";
        public static readonly string SERCE_PS_KEY = "serc8";
        public static readonly string SERCE_PSCHECK_KEY = "serc8c";
        public static readonly string SERCE_PSDOUBLE_KEY = "serc8d";
        public static readonly string SERCE_EBSTEIN_KEY = "serc9";
        public static readonly string SERCE_EBSTEINCHECK_KEY = "serc9c";
        public static readonly string SERCE_EBSTEINDOUBLE_KEY = "serc9d";
        public static readonly string SERCE_TGA_KEY = "serc10";
        public static readonly string SERCE_TGACHECK_KEY = "serc10c";
        public static readonly string SERCE_TOF_KEY = "serc11";
        public static readonly string SERCE_TOFCHECK_KEY = "serc11c";
        public static readonly string SERCE_DORV_KEY = "serc12";
        public static readonly string SERCE_DORVCHECK_KEY = "serc12c";
        public static readonly string SERCE_TAC_KEY = "serc13";
        public static readonly string SERCE_TACCHECK_KEY = "serc13c";
        public static readonly string SERCE_HETEROTAKSJA_KEY = "serc14";
        /// <summary>
        /// Heterotaksja numbers its companion keys: r1 and r2 for radios, c1 and c2 for checks, and
        /// t1 and t2 for texts, all on "serc14".
        /// </summary>
        public static readonly string SERCE_HETEROTAKSJARADIO_KEY = "serc14r1";
        public static readonly string SERCE_HETEROTAKSJARADIOBLOK_KEY = "serc14r2";
        public static readonly string SERCE_HETEROTAKSJACHECKASPLENIA_KEY = "serc14c1";
        public static readonly string SERCE_HETEROTAKSJACHECKPOLISPLENIA_KEY = "serc14c2";
        public static readonly string SERCE_HETEROTAKSJATEXTASPLENIA_KEY = "serc14t1";
        public static readonly string SERCE_HETEROTAKSJATEXTPOLISPLENIA_KEY = "serc14t2";


        /// <summary>
        /// The IZO keys extend "serc14t2" with a or b, and the POLISPLENIA one takes a while the
        /// ASPLENIA one takes b, even though the ASPLENIA text key is "serc14t1". Match them by
        /// field name.
        /// </summary>
        public static readonly string SERCE_HETEROTAKSJATEXTPOLISPLENIA_KEYIZO = "serc14t2a";
        public static readonly string SERCE_HETEROTAKSJATEXTASPLENIA_KEYIZO = "serc14t2b";

        public static readonly string SERCE_EKTOPIACORDIS_KEY = "serc15";
        public static readonly string SERCE_GUZ_KEY = "serc16";
        public static readonly string SERCE_OGNISKOHIPERECHOGENICZNE_KEY = "serc17";
        public static readonly string SERCE_INNE_KEY = "serc18";


        /// <summary>
        /// Every key here starts with "nieoc" followed by a short code. "nieockp" and "nieocockp"
        /// are separate entries that differ only in the inner "oc", and NIEOCENIONOREZ_KEY holds
        /// "nieocre".
        /// </summary>
        public static readonly string NIEOCENIONOGC_KEY = "nieocgc";
        public static readonly string NIEOCENIONOUK_KEY = "nieocuk";
        public static readonly string NIEOCENIONO3_KEY = "nieoc3";
        public static readonly string NIEOCENIONOJB_KEY = "nieocjb";
        public static readonly string NIEOCENIONOSJB_KEY = "nieocsjb";
        public static readonly string NIEOCENIONOKP_KEY = "nieockp";
        public static readonly string NIEOCENIONOMO_KEY = "nieocmo";
        public static readonly string NIEOCENIONOT_KEY = "nieoct";
        public static readonly string NIEOCENIONOK_KEY = "nieock";
        public static readonly string NIEOCENIONOOCKP_KEY = "nieocockp";
        public static readonly string NIEOCENIONOREZ_KEY = "nieocre";

        //----------ДЕТАЛЬНОЕ ОБСЛЕДОВАНИЕ


        public static readonly string ANAT_CZASZKA_RADIO1 = "acr1";
        /// <summary>
        /// Detailed anatomy values join "a", a region letter, a kind letter (r radio, t text, c
        /// check) and a number, so ANAT_PIERS_RADIO1 is "apr1", ANAT_PIERS_TXT1 is "apt1" and
        /// ANAT_PIERS_CHECK is "apc".
        /// </summary>
        public static readonly string ANAT_CZASZKA_CHECK = "acc";
        public static readonly string ANAT_NERW_RADIO1 = "anr1";
        public static readonly string ANAT_NERW_TXT1 = "ant1";
        public static readonly string ANAT_NERW_TXT2 = "ant2";
        public static readonly string ANAT_NERW_TXT3 = "ant3";
        public static readonly string ANAT_NERW_TXT4 = "ant4";
        public static readonly string ANAT_NERW_TXT5 = "ant5";
        public static readonly string ANAT_NERW_TXT6 = "ant6";
        /// <summary>
        /// ANAT_NERW_BANAN holds "antban1", which starts with the text prefix "ant" but is not one
        /// of the numbered ant keys.
        /// </summary>
        public static readonly string ANAT_NERW_BANAN = "antban1";
        /// <summary>
        /// The face keys skip the number 3: the radios are atr1, atr2, atr4, atr5 and atr6, and the
        /// texts are att1, att2, att4, att5 and att6.
        /// </summary>
        public static readonly string ANAT_TWARZ_RADIO1 = "atr1";
        public static readonly string ANAT_TWARZ_TXT1 = "att1";
        public static readonly string ANAT_TWARZ_TXT2 = "att2";
        public static readonly string ANAT_TWARZ_TXT4 = "att4";
        public static readonly string ANAT_TWARZ_TXT5 = "att5";
        public static readonly string ANAT_TWARZ_RADIO6 = "atr6";
        public static readonly string ANAT_TWARZ_TXT6 = "att6";
        public static readonly string ANAT_PIERS_CHECK = "apc";
        public static readonly string ANAT_PIERS_RADIO1 = "apr1";
        public static readonly string ANAT_PIERS_TXT1 = "apt1";
        public static readonly string ANAT_PIERS_TXT2 = "apt2";
        public static readonly string ANAT_PIERS_TXT3 = "apt3";
        public static readonly string ANAT_BRZUCH_RADIO1 = "abr1";
        public static readonly string ANAT_BRZUCH_CHECK = "abc";
        public static readonly string ANAT_BRZUCH_TXT1 = "abt1";
        public static readonly string ANAT_BRZUCH_TXT2 = "abt2";
        public static readonly string ANAT_BRZUCH_TXT3 = "abt3";
        public static readonly string ANAT_BRZUCH_TXT4 = "abt4";
        public static readonly string ANAT_BRZUCH_TXT5 = "abt5";
        public static readonly string ANAT_BRZUCH_TXT6 = "abt6";
        public static readonly string ANAT_BRZUCH_TXT7 = "abt7";
        /// <summary>
        /// Bone side keys do not share digits by side. RADIOPD is "akr4" while TXTPD is "akt5", and
        /// RADIOPG is "akr5" while TXTPG is "akt4", so pair a radio with its text by field name and
        /// not by number.
        /// </summary>
        public static readonly string ANAT_KOSCI_RADIO1 = "akr1";
        public static readonly string ANAT_KOSCI_RADIOLG = "akr2";
        public static readonly string ANAT_KOSCI_RADIOLD = "akr3";
        public static readonly string ANAT_KOSCI_RADIOPD = "akr4";
        public static readonly string ANAT_KOSCI_RADIOPG = "akr5";
        public static readonly string ANAT_KOSCI_TXT1 = "akt1";
        public static readonly string ANAT_KOSCI_TXTLG = "akt2";
        public static readonly string ANAT_KOSCI_TXTLD = "akt3";
        public static readonly string ANAT_KOSCI_TXTPG = "akt4";
        public static readonly string ANAT_KOSCI_TXTPD = "akt5";
        public static readonly string ANAT_SZYJA_RADIO1 = "asr1";
        public static readonly string ANAT_SZYJA_TXT1 = "ast1";
        public static readonly string ANAT_SZYJA_TXT2 = "ast2";
        public static readonly string ANAT_SZYJA_TXT3 = "ast3";
        /// <summary>
        /// ANAT_DLONL and ANAT_DLONP mark the side with a lower-case l or p ("dlonl", "dlonp"),
        /// unlike the upper-case L and P in the KOSC_ keys.
        /// </summary>
        public static readonly string ANAT_DLONL = "dlonl";
        public static readonly string ANAT_DLONP = "dlonp";

        /// <summary>
        /// These radio keys extend the numbering started in the first anatomy block, so
        /// ANAT_NERW_RADIO2 ("anr2") follows ANAT_NERW_RADIO1 ("anr1") while the texts keep their
        /// own numbers.
        /// </summary>
        public static readonly string ANAT_CZASZKA_RADIO2 = "acr2";
        public static readonly string ANAT_CZASZKA_RADIO3 = "acr3";
        public static readonly string ANAT_NERW_RADIO2 = "anr2";
        public static readonly string ANAT_NERW_RADIO3 = "anr3";
        public static readonly string ANAT_NERW_RADIO4 = "anr4";
        public static readonly string ANAT_NERW_RADIO5 = "anr5";
        public static readonly string ANAT_NERW_RADIO6 = "anr6";
        public static readonly string ANAT_TWARZ_RADIO2 = "atr2";
        public static readonly string ANAT_TWARZ_RADIO4 = "atr4";
        public static readonly string ANAT_TWARZ_RADIO5 = "atr5";
        public static readonly string ANAT_PIERS_RADIO2 = "apr2";
        public static readonly string ANAT_BRZUCH_RADIO2 = "abr2";
        public static readonly string ANAT_BRZUCH_RADIO3 = "abr3";
        public static readonly string ANAT_BRZUCH_RADIO4 = "abr4";
        public static readonly string ANAT_BRZUCH_RADIO5 = "abr5";
        public static readonly string ANAT_BRZUCH_RADIO6 = "abr6";
        public static readonly string ANAT_BRZUCH_RADIO7 = "abr7";
        public static readonly string ANAT_SZYJA_RADIO2 = "asr2";
        public static readonly string ANAT_SZYJA_RADIO3 = "asr3";

        /// <summary>
        /// The 6b keys add a letter after the number so they stay distinct from "abr6" and "abt6".
        /// </summary>
        public static readonly string ANAT_BRZUCH_RADIO6b = "abr6b";
        public static readonly string ANAT_BRZUCH_TXT6b = "abt6b";


        //----------ДЕТАЛЬНОЕ ОБСЛЕДОВАНИЕ--------------ЧАСТЬ СЕРЦА-----------------

        public static readonly string SERCE_LOK_RADIO = "sercelokr";
        /// <summary>
        /// Detailed heart keys start with "serce" and end in r for radio or txt for text.
        /// SERCE_KRZYZ_RADIO uses the stem "skrzk" ("serceskrzkr") while its text key uses "krzyz"
        /// ("sercekrzyztxt"), so one value cannot be derived from the other.
        /// </summary>
        public static readonly string SERCE_LOK_TXT = "serceloktxt";
        public static readonly string SERCE_WIELK_RADIO = "sercewielkr";
        public static readonly string SERCE_WIELK_TXT = "sercewielktxt";
        public static readonly string SERCE_WYSIEK_RADIO = "sercewysr";
        public static readonly string SERCE_WYSIEK_TXT = "sercewystxt";
        public static readonly string SERCE_RYTM_RADIO = "sercerytmr";
        public static readonly string SERCE_RYTM_TXT = "sercerytmtxt";
        public static readonly string SERCE_KRZYZ_RADIO = "serceskrzkr";
        public static readonly string SERCE_KRZYZ_TXT = "sercekrzyztxt";

        /// <summary>
        /// SZYJA_UWID holds "szyjauwid", a separate entry from SZYJA_KEY's "szyja" and from
        /// SZYJA_NIEPR_KEY's "szyja_niep".
        /// </summary>
        public static readonly string SZYJA_UWID = "szyjauwid";

    }
}

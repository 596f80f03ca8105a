/*
 * Fills a keyed data module with its starting values. The constructor only sets the inherited
 * name, and the defaults are written only when Initialize is called. Initialize runs the base
 * initialization first and then assigns a literal under every key this module uses: measurements
 * get 0.0d, single-choice selections get int 1 or 2, check boxes get false or int 0, and free-text
 * fields get empty strings. At the very end it assigns six keys again from
 * FunHelp.loadCheckPaneltoDB, which replaces the literals set for them earlier in the method.
 */
using Lormebex.Printing;

namespace Lormebex.Ciaza.Ciaza16
{
    public partial class PlodDataModule : AbstractDataModule
    {
        /// <summary>
        /// These instance fields are not reset by Initialize. Whatever values they hold when
        /// Initialize runs again stay unchanged, and mark starts as an empty string.
        /// </summary>
        bool nl, comma;
        int trisomia;
        string mark = "";

		/// <summary>
		/// Sets the inherited name to "Plod16SB" and assigns nothing else. Keys get their values
		/// only when Initialize is called afterwards.
		/// </summary>
		public PlodDataModule()
		{
			name = "Plod16SB";
		}

        /// <summary>
        /// Assigns every key in one fixed sequence. If a key is written twice, the later write is
        /// the one left behind: GA_TCD_CHECK, for example, gets 2 in the gestational-age block and
        /// is then reassigned from "Sb16_tcd" at the end.
        /// </summary>
        public override void Initialize()
        {
            // Runs before any key is assigned here. For any key that the base and this method both
            // set, the value written below is the last one.
            base.Initialize();
            // The literal's type is the type stored under the key. 0.0d stores a double while 0
            // stores an int, so a changed default should keep the same literal type.
            this[UKM_LN_KEY] = 0.0d;
            this[UKM_PN_KEY] = 0.0d;
            this[JAMA_KEY] = 1;
            this[CZASZKA_ROZMIAR_KEY] = "";
            this[ZYLA_PEPKOWA_CHECK] = false;
            this[REZERWA1] = false;
            // This CHECK key holds int 1, while ZYLA_PEPKOWA_CHECK above holds bool false.
            // Check-style keys in this module do not share one value type.
            this[NIEMIAROWA_CHECK] = 1;
            this[REZERWA3] = "";
            this[POLOZENIE_KEY] = 1;
            this[POLOZENIE_INNE_KEY] = "";
            this[USTAWIENIE_KEY] = 0;
            this[ASP_KEY] = 1;
            this[ASP_WARTOSC_KEY] = 0;
            this[RUCHY_KEY] = 1;
            // Biometric lengths start at 0.0d. The HL, HLs and FLs values are each followed by a
            // bool ending in C, so each measurement has a separate flag starting at false.
            this[BPD_KEY] = 0.0d;
            this[SZYJA_UWID] = false;
            this[HC_KEY] = 0.0d;
            this[AC_KEY] = 0.0d;
            this[FL_KEY] = 0.0d;
            this[HL_KEY] = 0.0d;
            this[HLs_KEY] = 0.0d;
            this[FLs_KEY] = 0.0d;
            this[HLs_KEYC] = false;
            this[FLs_KEYC] = false;
            this[HL_KEYC] = false;
            // These ratio and average fields are strings, not doubles. They start empty rather
            // than at zero.
            this[FL_BPD_KEY] = "";
            this[FL_HC_KEY] = "";
            this[FL_AC_KEY] = "";
            this[HC_AC_KEY] = "";
            this[SREDNI_WIEK_KEY] = "";
            // The literal 31 lasts only until the final step of Initialize, which reassigns this
            // key from "Sb16_waga". So 31 is never the value left in place when Initialize
            // finishes.
            this[MASA_RODZAJ_KEY] = 31;
            // There is one text field for each named weight method, and each starts empty whatever
            // MASA_RODZAJ_KEY ends up holding.
            this[MASA_SHEPARD_KEY] = "";
            this[MASA_CAMPBELL_KEY] = "";
            this[MASA_HADLOCK1_KEY] = "";
            this[MASA_HADLOCK2_KEY] = "";
            this[MASA_HADLOCK3_KEY] = "";
            this[DETAL_KEY] = 1;
            this[PLEC_KEY] = 1;
            this[PLECDRUK_KEY] = true;
            this[DETAL_NIEPR_KEY] = "";
            this[TCD_KEY] = 0.0d;
            this[TCD_RODZAJ] = 0;
            this[TCD_SNIJDERS_KEY] = "";
            this[SZYJA_KEY] = 1;
            this[SZYJA_NIEPR_KEY] = "";
            this[TKANKA_KEY] = 1;
            this[TKANKA_NIEPR_KEY] = "";
            this[KOSCIEC_KEY] = 1;
            this[KOSCIEC_NIEPR_KEY] = "";
            this[KOMENTARZ_KEY] = "";
            this[PEPOWINA_KEY] = 1;
            this[PEPOWINA_INNA_KEY] = "";
            // These two enable keys are int 0, not bool false.
            this[ENABLED_DATA_KEY2] = 0;
            this[ENABLED_DATA_KEY3] = 0;
            // The Doppler index triplets (PI, SD, RI) for PEPOWINA and SRODKOWA start at 0.0d.
            // CPP_KEY and CPR_KEY after them are strings that start empty.
            this[PEPOWINA_PI_KEY] = 0.0d;
            this[PEPOWINA_SD_KEY] = 0.0d;
            this[PEPOWINA_RI_KEY] = 0.0d;
            this[SRODKOWA_PI_KEY] = 0.0d;
            this[SRODKOWA_SD_KEY] = 0.0d;
            this[SRODKOWA_RI_KEY] = 0.0d;
            this[CPP_KEY] = "";
            this[CPR_KEY] = "";
            this[NIEMIAROWA_KEY] = "";
            this[FOD_OB_KEY] = false;
            this[FOD_KEY] = 0.0d;
            this[BPDS_OB_KEY] = false;
            this[BRZUCH_OB_KEY] = false;
            // The two FOD_OB_KEY/FOD_KEY and BPDS/BRZUCH switches are bools set to false. The
            // distances next to them start at 0.0d.
            this[PRZED_TYL_KEY] = 0.0d;
            this[BOCZ_BOCZ_KEY] = 0.0d;
            this[CI_KEY] = "";
            this[CI_RODZ_KEY] = 1;
            this[RYTM_KEY] = false;
            this[WIELKOSC_KEY] = 1;
            this[SGA_KEY] = 1;
            this[TRZEWIA_KEY] = 1;
            this[TRZEWIA_ODWR_KEY] = 1;
            this[LVOT_KEY] = 1;
            this[LVOT_NIEP_KEY] = "";
            this[RVOT_KEY] = 1;
            this[RVOT_NIEP_KEY] = "";
            this[TRZY_NACZ_KEY] = 1;
            this[TRZY_NACZ_NIEP_KEY] = "";
            this[TRZY_NACZ3VT_KEY] = 1;
            this[TRZY_NACZ3VT_NIEP_KEY] = "";
            // Each of these structures pairs a double value with an int radio of 1 and an empty
            // NIEP/NIEPR text. HACA_KEY is text, not a double.
            this[OS_WART_KEY] = 0.0d;
            this[OS_KEY] = 1;
            this[OS_NIEP_KEY] = "";
            this[HA_WART_KEY] = 0.0d;
            this[CA_WART_KEY] = 0.0d;
            this[HACA_KEY] = "";
            this[HA_KEY] = 1;
            this[HA_NIEPR_KEY] = "";
            this[ZYLA_KEY] = 1;
            // The right-side and left-side Doppler triplets start at 0.0d. Both FALA radios start
            // at 2, not 1.
            this[PRAWA_PI_KEY] = 0.0d;
            this[PRAWA_RI_KEY] = 0.0d;
            this[PRAWA_SD_KEY] = 0.0d;
            this[LEWA_PI_KEY] = 0.0d;
            this[LEWA_RI_KEY] = 0.0d;
            this[LEWA_SD_KEY] = 0.0d;
            this[FALA_PRAWA_KEY] = 2;
            this[FALA_LEWA_KEY] = 2;
            this[FALD_VAL] = 0.0d;
            this[JAMA_KOM] = "";
            this[LUKORTY_RADIO] = 1;
            this[LUKORTY_KOM] = "";
            this[LUKTETN_RADIO] = 1;
            this[LUKTETN_KOM] = "";
            this[SPLYWZYL_RADIO] = 1;
            this[SPLYWZYL_KOM] = "";
            this[PSPD_FALA_CHECK] = false;
            this[PSPD_FALAA_KEY] = 0.0d;
            this[PSPD_KOMENT_KEY] = "";
            this[PSPD_PRZEPLYW_KEY] = 1;
            this[NACZOBW_CHECK] = true;
            this[NACZOBW_RADIO] = 1;
            this[NACZOBW_KOM] = "";
            // The TEST_ keys come in pairs: a C-suffixed bool at false and a V-suffixed string
            // left empty. The MA, MANT and MANTNB groups repeat this pattern.
            this[TEST_KOSCNOSOWA_CHECK] = false;
            this[TEST_TRISOMIAWYW_CHECK] = false;
            this[TEST_MA_snC] = false;
            this[TEST_MA_snV] = "";
            this[TEST_MA_hhC] = false;
            this[TEST_MA_hhV] = "";
            this[TEST_MA_snCMA] = false;
            this[TEST_MA_snVMA] = "";
            this[TEST_MA_hhCMA] = false;
            this[TEST_MA_hhVMA] = "";
            this[TEST_MANT_snCMA] = false;
            this[TEST_MANT_snVMA] = "";
            this[TEST_MANT_hhCMA] = false;
            this[TEST_MANT_hhVMA] = "";
            this[TEST_MANTNB_snCMA] = false;
            this[TEST_MANTNB_snVMA] = "";
            this[TEST_MANTNB_hhCMA] = false;
            this[TEST_MANTNB_hhVMA] = "";
            // The KOSC keys come in P and L pairs, each with an OB flag at false, a length at 0.0d
            // and a WID radio at 1. Key 6 has only the flag and the radio.
            this[KOSC_OB_KEYP] = false;
            this[KOSC_OB_KEYL] = false;
            this[KOSC_DLUG_KEYP] = 0.0d;
            this[KOSC_DLUG_KEYL] = 0.0d;
            this[KOSC_WID_KEYP] = 1;
            this[KOSC_WID_KEYL] = 1;
            this[ANAT_DLONL] = 0;
            this[ANAT_DLONP] = 0;
            this[KOSC_OB_KEY6] = false;
            this[KOSC_WID_KEY6] = 1;
            this[CRL_KEY] = 0.0d;
            this[NT_KEY] = 0.0d;

            // Most marker radios start at 1. MARKER_NS_PWO and MARKER_HJ start at 2, so these two
            // begin on a different choice from their neighbours.
            this[MARKER_KN] = 1;
            this[MARKER_KNHIPOPLAZJA] = 1;
            this[MARKER_MD] = 1;
            this[MARKER_FK] = 1;
            this[MARKER_KKR] = 1;
            this[MARKER_KKU] = 1;
            this[MARKER_NW] = 1;
            this[MARKER_OH] = 1;
            this[MARKER_NS_DLP] = 1;
            this[MARKER_NS_PWO] = 2;
            this[MARKER_NS_TR] = 1;
            this[MARKER_NS_VSD] = 1;
            this[MARKER_HJ] = 2;
            this[MARKER_INNE_MARKERY] = "";

            // These are int switches, mostly set to 1, with TCD at 2. The six for TCD, HL, FL, AC,
            // HC and BPD are reassigned at the end of Initialize. The OBD, FIB, IOD, FT, TC, TIB
            // and ULN switches keep the values set here.
            this[GA_AC_CHECK] = 1;
            this[GA_BPD_CHECK] = 1;
            this[GA_TCD_CHECK] = 2;
            this[GA_FL_CHECK] = 1;
            this[GA_HC_CHECK] = 1;
            this[GA_OBD_CHECK] = 1;
            this[GA_FIB_CHECK] = 1;
            this[GA_IOD_CHECK] = 1;
            this[GA_FT_CHECK] = 1;
            this[GA_TC_CHECK] = 1;
            this[GA_HL_CHECK] = 1;
            this[GA_TIB_CHECK] = 1;
            this[GA_ULN_CHECK] = 1;

            // These measurements match the switches above and start at 0.0d. GS_KEY has no GA
            // switch set in this method.
            this[FIB_KEY] = 0.0d;
            this[FT_KEY] = 0.0d;
            this[TC_KEY] = 0.0d;
            this[GS_KEY] = 0.0d;
            this[TIB_KEY] = 0.0d;
            this[ULN_KEY] = 0.0d;
            this[OBD_KEY] = 0.0d;
            this[IOD_KEY] = 0.0d;

            // A bool flag paired with a comment text, starting as false and empty.
            this[ZLA_WIZ_CHECK] = false;
            this[ZLA_WIZ_KOMENT] = "";


            // Every _DV marker radio starts at 2. These differ from the unsuffixed marker block,
            // where most start at 1.
            this[MARKER_CUN_DV] = 2;
            this[MARKER_FK6_DV] = 2;
            this[MARKER_VSD_DV] = 2;
            this[MARKER_DPL_DV] = 2;
            this[MARKER_Pie_DV] = 2;
            this[MARKER_WwO_DV] = 2;
            this[MARKER_HJ_DV] = 2;
            this[MARKER_NZT_DV] = 2;

            // The _DV test keys follow the same bool-and-string pairs as the unsuffixed TEST_
            // groups: false and empty.
            this[TEST_MA_snCMA_DV] = false;
            this[TEST_MA_snVMA_DV] = "";
            this[TEST_MA_hhCMA_DV] = false;
            this[TEST_MA_hhVMA_DV] = "";
            this[TEST_MANT_snCMA_DV] = false;
            this[TEST_MANT_snVMA_DV] = "";
            this[TEST_MANT_hhCMA_DV] = false;
            this[TEST_MANT_hhVMA_DV] = "";
            this[TEST_MANTNB_snCMA_DV] = false;
            this[TEST_MANTNB_snVMA_DV] = "";
            this[TEST_MANTNB_hhCMA_DV] = false;
            this[TEST_MANTNB_hhVMA_DV] = "";


            // In the _B group, both the marker radios and the test pairs below use 2, false and
            // empty. The _N group after it repeats this with fewer markers.
            this[MARKER_KKU_B] = 2;
            this[MARKER_FK6_B] = 2;
            this[MARKER_KKR_B] = 2;
            this[MARKER_FK5_B] = 2;
            this[MARKER_Inny_B] = 2;
            this[MARKER_Pie_B] = 2;
            this[MARKER_OH_B] = 2;
            this[MARKER_HJ_B] = 2;
            this[MARKER_MD_B] = 2;

            this[TEST_MA_snCMA_B] = false;
            this[TEST_MA_snVMA_B] = "";
            this[TEST_MA_hhCMA_B] = false;
            this[TEST_MA_hhVMA_B] = "";
            this[TEST_MANT_snCMA_B] = false;
            this[TEST_MANT_snVMA_B] = "";
            this[TEST_MANT_hhCMA_B] = false;
            this[TEST_MANT_hhVMA_B] = "";
            this[TEST_MANTNB_snCMA_B] = false;
            this[TEST_MANTNB_snVMA_B] = "";
            this[TEST_MANTNB_hhCMA_B] = false;
            this[TEST_MANTNB_hhVMA_B] = "";

            // The _N markers are a smaller set than _B. FK6, Inny and MD are not set here, only
            // the six listed.
            this[MARKER_KKU_N] = 2;
            this[MARKER_FK5_N] = 2;
            this[MARKER_KKR_N] = 2;
            this[MARKER_OH_N] = 2;
            this[MARKER_HJ_N] = 2;
            this[MARKER_Pie_N] = 2;

            this[TEST_MA_snCMA_N] = false;
            this[TEST_MA_snVMA_N] = "";
            this[TEST_MA_hhCMA_N] = false;
            this[TEST_MA_hhVMA_N] = "";
            this[TEST_MANT_snCMA_N] = false;
            this[TEST_MANT_snVMA_N] = "";
            this[TEST_MANT_hhCMA_N] = false;
            this[TEST_MANT_hhVMA_N] = "";
            this[TEST_MANTNB_snCMA_N] = false;
            this[TEST_MANTNB_snVMA_N] = "";
            this[TEST_MANTNB_hhCMA_N] = false;
            this[TEST_MANTNB_hhVMA_N] = "";


            //ANATOMIA WSTĘPNA

            //GŁOWA
            this[GLOWA_ACRANIA_KEY] = "";
            // Preliminary anatomy findings for the head are free-text keys that all start empty.
            this[GLOWA_ANENCEFALIA_KEY] = "";
            this[GLOWA_INNE_KEY] = "";
            this[GLOWA_MEGACEFALIA_KEY] = "";
            this[GLOWA_MIKROCEFALIA_KEY] = "";

            //MÓZG
            this[MOZG_AGENEZJA_KEY] = "";
            // Brain findings start as empty strings. The HOLOPROZ radio at the end starts at 1,
            // and the AGENEZJA check is int 0, not bool.
            this[MOZG_GUZ_KEY] = "";
            this[MOZG_HOLOPROZENCEFALIA_KEY] = "";
            this[MOZG_INNE_KEY] = "";
            this[MOZG_POSZERZENIE_KEY] = "";
            this[MOZG_SCHIZENCEFALIA_KEY] = "";
            this[MOZG_TETNIAKGAL_KEY] = "";
            this[MOZG_TORBIELEP_KEY] = "";
            this[MOZG_TORBIELESN_KEY] = "";
            this[MOZG_WODOGLOWIE_KEY] = "";
            this[MOZG_ZESPOL_KLASYCZNY_KEY] = "";
            this[MOZG_ZESPOL_WARIANT_KEY] = "";
            this[MOZG_HOLOPROZ_RADIO_KEY] = 1;
            this[MOZG_AGENEZJACHECK_KEY] = 0;

            //TWARZOCZASZKA
            this[TWARZOCZASZKA_ROZSZCZEPWARGI_KEY] = "";
            // Facial findings are empty strings. The two cleft-related radios at the end start at
            // 1.
            this[TWARZOCZASZKA_ROZCZEPPODN_KEY] = "";
            this[TWARZOCZASZKA_PROBOSCIS_KEY] = "";
            this[TWARZOCZASZKA_MIKROGNACJA_KEY] = "";
            this[TWARZOCZASZKA_MICROF_KEY] = "";
            this[TWARZOCZASZKA_INNE_KEY] = "";
            this[TWARZOCZASZKA_HIPOTELORYZM_KEY] = "";
            this[TWARZOCZASZKA_HIPERTELORYZM_KEY] = "";
            this[TWARZOCZASZKA_GUZ_KEY] = "";
            this[TWARZOCZASZKA_ANOF_KEY] = "";
            this[TWARZOCZASZKA_ROZCZEPPODNRADIO_KEY] = 1;
            this[TWARZOCZASZKA_ROZSZCZEPWARGIRADIO_KEY] = 1;

            //KRĘGOSŁUP
            this[KREGOSLUP_BANAN_KEY] = "";
            // Spine findings start empty. The POTWORNIAK radio starts at 1.
            this[KREGOSLUP_CYTRYNA_KEY] = "";
            this[KREGOSLUP_INNE_KEY] = "";
            this[KREGOSLUP_POTWORNIAK_KEY] = "";
            this[KREGOSLUP_ROZSZCZEP_KEY] = "";
            this[KREGOSLUP_POTWORNIAKRADIO_KEY] = 1;

            //PIERSI
            this[PIERS_GRUCZOLAK_KEY] = "";
            // Chest findings are text keys only, all empty, with no radios or checks.
            this[PIERS_PRZEPUKLINA_KEY] = "";
            this[PIERS_HYDROTHORAX_KEY] = "";
            this[PIERS_SEKWESTRACJA_KEY] = "";
            this[PIERS_GUZ_KEY] = "";
            this[PIERS_INNE_KEY] = "";

            //ŚCIANA BRZUCHA
            this[SCIANABRZUCH_PRZEPUKLINA_KEY] = "";
            // Abdominal wall findings are empty text keys only.
            this[SCIANABRZUCH_WYTRZEWIENIE_KEY] = "";
            this[SCIANABRZUCH_WYTRZEWIENIEMOCZ_KEY] = "";
            this[SCIANABRZUCH_WYTRZEWIENIEMOCZKLOAKA_KEY] = "";
            this[SCIANABRZUCH_BDYSTALK_KEY] = "";
            this[SCIANABRZUCH_INNE_KEY] = "";

            //BRZUCH
            this[BRZUCH_ATREZJAPRZELYK_KEY] = "";
            // Abdominal findings are empty text keys. ZWAPNIENIAWATROBY and ZWAPNIENIAWATROBY2 are
            // separate keys, and both start empty.
            this[BRZUCH_ATREZJA12_KEY] = "";
            this[BRZUCH_NIEDROZNOSCJELITA_KEY] = "";
            this[BRZUCH_HIRSCHPRUNG_KEY] = "";
            this[BRZUCH_ZWAPNIENIAWATROBY_KEY] = "";
            this[BRZUCH_SMOLKOWEZAPALENIE_KEY] = "";
            this[BRZUCH_HEPATOMEGALIA_KEY] = "";
            this[BRZUCH_SPLENOMEGALIA_KEY] = "";
            this[BRZUCH_ZWAPNIENIAWATROBY2_KEY] = "";
            this[BRZUCH_TORBIEL_KEY] = "";
            this[BRZUCH_GUZ_KEY] = "";
            this[BRZUCH_INNE_KEY] = "";

            //UKŁAD MOCZOWY
            this[UKLADMOCZ_AGENEZJANEREK_KEY] = "";
            // Urinary findings are empty strings. Only WODONERCZE has a radio, starting at 1.
            this[UKLADMOCZ_DZIECIECYZESPOL_KEY] = "";
            this[UKLADMOCZ_INNE_KEY] = "";
            this[UKLADMOCZ_POTTER2_KEY] = "";
            this[UKLADMOCZ_POTTER3_KEY] = "";
            this[UKLADMOCZ_PIELEKTAZJE_KEY] = "";
            this[UKLADMOCZ_WODONERCZE_KEY] = "";
            this[UKLADMOCZ_WODONERCZERADIO_KEY] = 1;
            this[UKLADMOCZ_ZASTAWKACEWKI_KEY] = "";

            //UKŁAD KOSTNY
            this[UKLADKOSTNE_STOPAKONSKA_KEY] = "";
            // These limb and digit findings are text keys without checks.
            this[UKLADKOSTNE_POLIDAKTYLIA_KEY] = "";
            this[UKLADKOSTNE_WADAKONCZYNGORA_KEY] = "";
            this[UKLADKOSTNE_WADAKONCZYNDOL_KEY] = "";
            this[UKLADKOSTNE_NAKLADAJACEPALCE_KEY] = "";

            // Each of these findings pairs a text key with an int check starting at 0.
            // OSTEOGENESIS also has a separate TEXT key.
            this[UKLADKOSTNE_TANTOFOR1_KEY] = "";
            this[UKLADKOSTNE_TANTOFOR1CHECK_KEY] = 0;
            this[UKLADKOSTNE_TANTOFOR2_KEY] = "";
            this[UKLADKOSTNE_TANTOFOR2CHECK_KEY] = 0;

            this[UKLADKOSTNE_ACHONDROGENEZJA_KEY] = "";
            this[UKLADKOSTNE_ACHONDROGENEZJACHECK_KEY] = 0;

            this[UKLADKOSTNE_OSTEOGENESIS_KEY] = "";
            this[UKLADKOSTNE_OSTEOGENESISCHECK_KEY] = 0;
            this[UKLADKOSTNE_OSTEOGENESIS_TEXT_KEY] = "";
            this[UKLADKOSTNE_HYPOSFATAZJA_KEY] = "";
            this[UKLADKOSTNE_HYPOSFATAZJACHECK_KEY] = 0;

            this[UKLADKOSTNE_ACHONDROPLAZJA_KEY] = "";
            this[UKLADKOSTNE_ACHONDROPLAZJACHECK_KEY] = 0;

            // These skeletal findings are plain empty text keys with no check.
            this[UKLADKOSTNE_DYSPLAZJAKAMPOMELICZNA_KEY] = "";
            this[UKLADKOSTNE_AMPUTACJA_KEY] = "";
            this[UKLADKOSTNE_GUZ_KEY] = "";
            this[UKLADKOSTNE_INNE_KEY] = "";

            //SERCE
            this[SERCE_VSD_KEY] = "";
            // Heart findings pair a text key with an int check at 0. Several also carry a double
            // at 0.00, which is the same double zero as 0.0d.
            this[SERCE_VSDCHECK_KEY] = 0;
            this[SERCE_AVSD_KEY] = "";
            this[SERCE_AVSDRADIO_KEY] = 1;
            this[SERCE_1KOMORA_KEY] = "";
            this[SERCE_1KOMORACHECK_KEY] = 0;
            this[SERCE_AS_KEY] = "";
            this[SERCE_ASCHECK_KEY] = 0;
            this[SERCE_ASDOUBLE_KEY] = 0.00;
            this[SERCE_CoA_KEY] = "";
            this[SERCE_CoACHECK_KEY] = 0;
            this[SERCE_CoADOUBLE_KEY] = 0.00;
            this[SERCE_PRZERWANYLUK_KEY] = "";
            this[SERCE_PRZERWANYLUKCHECK_KEY] = 0;
            this[SERCE_PRZERWANYLUKDOUBLE_KEY] = 0.00;
            this[SERCE_HLHS_KEY] = "";
            this[SERCE_HLHSCHECK_KEY] = 0;
            // Within the HLHS group, SERCE_WYBOR_KEY is a bool set to true, while the two HLHS
            // radios around it are ints starting at 1.
            this[SERCE_HLHSRADIOOWALNY_KEY] = 1;
            this[SERCE_WYBOR_KEY] = true;
            this[SERCE_HLHSRADIOPRZEPLYW_KEY] = 1;
            this[SERCE_HLHSDOUBLE_KEY] = 0.00;
            this[SERCE_HLHSTEXTPRZEPLYW_KEY] = "";
            this[SERCE_PS_KEY] = "";
            this[SERCE_PSCHECK_KEY] = 0;
            this[SERCE_PSDOUBLE_KEY] = 0.00;
            this[SERCE_EBSTEIN_KEY] = "";
            this[SERCE_EBSTEINCHECK_KEY] = 0;
            this[SERCE_EBSTEINDOUBLE_KEY] = 0.00;
            this[SERCE_TGA_KEY] = "";
            this[SERCE_TGACHECK_KEY] = 0;
            this[SERCE_TOF_KEY] = "";
            this[SERCE_TOFCHECK_KEY] = 0;
            this[SERCE_DORV_KEY] = "";
            this[SERCE_DORVCHECK_KEY] = 0;
            this[SERCE_TAC_KEY] = "";
            this[SERCE_TACCHECK_KEY] = 0;
            this[SERCE_HETEROTAKSJA_KEY] = "";
            // Heterotaxy uses two radios at 1, two int checks at 0 and two text keys. The two
            // IZO-suffixed keys below add two more empty text keys.
            this[SERCE_HETEROTAKSJARADIO_KEY] = 1;
            this[SERCE_HETEROTAKSJARADIOBLOK_KEY] = 1;
            this[SERCE_HETEROTAKSJACHECKASPLENIA_KEY] = 0;
            this[SERCE_HETEROTAKSJACHECKPOLISPLENIA_KEY] = 0;
            this[SERCE_HETEROTAKSJATEXTASPLENIA_KEY] = "";
            this[SERCE_HETEROTAKSJATEXTPOLISPLENIA_KEY] = "";

            this[SERCE_HETEROTAKSJATEXTPOLISPLENIA_KEYIZO] = "";
            this[SERCE_HETEROTAKSJATEXTASPLENIA_KEYIZO] = "";

            // The remaining heart findings are plain empty text keys.
            this[SERCE_EKTOPIACORDIS_KEY] = "";
            this[SERCE_GUZ_KEY] = "";
            this[SERCE_OGNISKOHIPERECHOGENICZNE_KEY] = "";
            this[SERCE_INNE_KEY] = "";
            

			// These NIEOCENIONO flags are bools that all start false, unlike the int 0 checks in
			// the findings blocks above.
			this[NIEOCENIONOGC_KEY] = false;
			this[NIEOCENIONO3_KEY] = false;
			this[NIEOCENIONOJB_KEY] = false;
			this[NIEOCENIONOK_KEY] = false;
			this[NIEOCENIONOKP_KEY] = false;
			this[NIEOCENIONOMO_KEY] = false;
			this[NIEOCENIONOOCKP_KEY] = false;
			this[NIEOCENIONOREZ_KEY] = false;
			this[NIEOCENIONOSJB_KEY] = false;
			this[NIEOCENIONOT_KEY] = false;
			this[NIEOCENIONOUK_KEY] = false;

            //ANATOMIA

            //WAKA SZYJNA i SZYJA PLODU
            this[ANAT_CZASZKA_RADIO1] = 1;
            this[ANAT_CZASZKA_RADIO2] = 1;
            this[ANAT_CZASZKA_RADIO3] = 1;
            this[ANAT_CZASZKA_CHECK] = 0;

			//UKŁAD NERWOWY
			this[ANAT_NERW_RADIO1] = 1;
            this[ANAT_NERW_RADIO2] = 1;
            this[ANAT_NERW_RADIO3] = 1;
            this[ANAT_NERW_RADIO4] = 1;
            this[ANAT_NERW_RADIO5] = 1;
            this[ANAT_NERW_RADIO6] = 1;
            this[ANAT_NERW_TXT1] = "";
            this[ANAT_NERW_TXT2] = "";
            this[ANAT_NERW_TXT3] = "";
            this[ANAT_NERW_TXT4] = "";
            this[ANAT_NERW_TXT5] = "";
            this[ANAT_NERW_TXT6] = "";
            this[ANAT_NERW_BANAN] = false;

            //TWARZOCZASZKA
            this[ANAT_TWARZ_RADIO1] = 1;
            this[ANAT_TWARZ_RADIO2] = 1;
            this[ANAT_TWARZ_RADIO4] = 1;
            this[ANAT_TWARZ_RADIO5] = 1;
            this[ANAT_TWARZ_RADIO6] = 1;
            this[ANAT_TWARZ_TXT1] = "";
            this[ANAT_TWARZ_TXT2] = "";
            this[ANAT_TWARZ_TXT4] = "";
            this[ANAT_TWARZ_TXT5] = "";
            this[ANAT_TWARZ_TXT6] = "";

			//PIERS
			this[ANAT_PIERS_CHECK] = 0;
			this[ANAT_PIERS_RADIO1] = 1;
			this[ANAT_PIERS_RADIO2] = 1;
			this[ANAT_PIERS_TXT1] = "";
			this[ANAT_PIERS_TXT2] = "";
			this[ANAT_PIERS_TXT3] = "";

			//BRZUCH
			this[ANAT_BRZUCH_TXT6b] = "";
			this[ANAT_BRZUCH_RADIO6b] = 1;
			this[ANAT_BRZUCH_RADIO1] = 1;
            this[ANAT_BRZUCH_RADIO2] = 1;
            this[ANAT_BRZUCH_RADIO3] = 1;
            this[ANAT_BRZUCH_RADIO4] = 1;
            this[ANAT_BRZUCH_RADIO5] = 1;
            this[ANAT_BRZUCH_RADIO6] = 1;
            this[ANAT_BRZUCH_RADIO7] = 2;
            this[ANAT_BRZUCH_CHECK] = 0;
            this[ANAT_BRZUCH_TXT1] = "";
            this[ANAT_BRZUCH_TXT2] = "";
            this[ANAT_BRZUCH_TXT3] = "";
            this[ANAT_BRZUCH_TXT4] = "";
            this[ANAT_BRZUCH_TXT5] = "";
            this[ANAT_BRZUCH_TXT6] = "";
            this[ANAT_BRZUCH_TXT7] = "";

            //KOŚCI DŁUGIE
            this[ANAT_KOSCI_RADIO1] = 1;
            this[ANAT_KOSCI_RADIOLD] = 1;
            this[ANAT_KOSCI_RADIOLG] = 1;
            this[ANAT_KOSCI_RADIOPD] = 1;
            this[ANAT_KOSCI_RADIOPG] = 1;
            this[ANAT_KOSCI_TXT1] = "";
            this[ANAT_KOSCI_TXTLD] = "";
            this[ANAT_KOSCI_TXTLG] = "";
            this[ANAT_KOSCI_TXTPD] = "";
            this[ANAT_KOSCI_TXTPG] = "";

            //SZYJA PŁODU
            this[ANAT_SZYJA_RADIO1] = 1;
            this[ANAT_SZYJA_RADIO2] = 1;
            this[ANAT_SZYJA_RADIO3] = 1;
            this[ANAT_SZYJA_TXT1] = "";
            this[ANAT_SZYJA_TXT2] = "";
            this[ANAT_SZYJA_TXT3] = "";

            //SERCE
            this[SERCE_KRZYZ_RADIO] = 1;
            this[SERCE_KRZYZ_TXT] = "";
            this[SERCE_LOK_RADIO] = 1;
            this[SERCE_LOK_TXT] = "";
            this[SERCE_WIELK_RADIO] = 1;
            this[SERCE_WIELK_TXT] = "";
            this[SERCE_WYSIEK_RADIO] = 1;
            this[SERCE_WYSIEK_TXT] = "";
            this[SERCE_RYTM_RADIO] = 1;
            this[SERCE_RYTM_TXT] = "";

            // These six calls run last, so their results replace the literals set earlier for the
            // same keys. Each call uses its own "Sb16_" key and its own target, so reordering the
            // calls does not change the outcome.
            this[GA_TCD_CHECK] = FunHelp.loadCheckPaneltoDB("Sb16_tcd");
            this[GA_HL_CHECK] = FunHelp.loadCheckPaneltoDB("Sb16_hl");
            this[GA_FL_CHECK] = FunHelp.loadCheckPaneltoDB("Sb16_fl");
            this[GA_AC_CHECK] = FunHelp.loadCheckPaneltoDB("Sb16_ac");
            this[GA_HC_CHECK] = FunHelp.loadCheckPaneltoDB("Sb16_hc");
            this[GA_BPD_CHECK] = FunHelp.loadCheckPaneltoDB("Sb16_bpd");
            // This assignment replaces the literal 31 set earlier for MASA_RODZAJ_KEY with the
            // value read for "Sb16_waga".
            this[MASA_RODZAJ_KEY] = FunHelp.loadCheckPaneltoDB("Sb16_waga");
        }
	}
}

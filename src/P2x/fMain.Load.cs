/*
 * Sets up the main window's starting state when the form loads. It first fills the Language table
 * with four-language texts and registers the full device parameter set on Port.Parameter, then
 * applies the saved user settings from Properties.Settings.Default. Those settings are the
 * language, the COM port and four unit choices; they pick which menu items start checked and which
 * scale units and combo indices are applied. Texts must exist before SetCulture and GetText read
 * them, and every parameter must be registered before the progress bar maximum is taken from their
 * count. The COM port and language click handlers defined here write a new choice back to the
 * settings and save it at once. RefreshObjects, the OVP value, ReSet_LVF and the language combo
 * run last, after culture and units are in place.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Xsl;

namespace P2x
{
    public partial class fMain : Form
    {
        #region Events
        /// <summary>
        /// Runs when the form's Load event fires, which WinForms raises before the window is first
        /// shown. Everything below is one-time start-up work in a fixed order. If any step throws
        /// (for example an Enum.Parse on a bad saved setting), the steps after it do not run, so
        /// menus, units or the language combo may be left partly set.
        /// </summary>
        private void fMain_Load(System.Object sender, System.EventArgs e)
        {
            // Each Language.Add registers a key with an array of exactly four texts. In every
            // entry of this method the slots keep the same order, which the strings show to be
            // German, English, French, Italian, so a new entry must keep both that order and the
            // length of four. Some entries pass a third argument, either a scaleType or
            // MinMax.MinMax. Each such key is "l" plus the name of a parameter registered further
            // down. Where the extra argument is a scaleType, it equals the scaleType that
            // parameter is registered with.
            Language.Add("tsmiVersionSoftware", new string[] {
                "Ver. 5.11",
                "Ver. 5.11",
                "Ver. 5.11",
                "Ver. 5.11"
            });
            // This key and Grenzwertfehler, Verbunden, DatenLaden and DatenSenden do not match any
            // control name used in this method. Of these message-style keys only Getrennt is read
            // here, by GetText once registration is done. The rest are registered now so that
            // later lookups find them.
            Language.Add("Verbindungsfehler", new string[] {
                "Fehler beim Datenaustausch mit dem P2x",
                "Error data exchange with P2x ...",
                "Erreur avec la connexion",
                "Errore durante lo scambio di dati con il P2x"
            });
            Language.Add("Grenzwertfehler", new string[] {
                "Parameter außerhalb des zulässigen Bereichs",
                "Parameter out of range",
                "Paramètre hors plage",
                "Fuori dei parametri di gamma"
            });
            Language.Add("tpSettings", new string[] {
                "Einstellungen",
                "Settings",
                "Paramètres",
                "Impostazioni"
            });
            Language.Add("tpDiagram", new string[] {
                "Diagramm",
                "Diagram",
                "Diagramme",
                "Diagramma"
            });
            Language.Add("tpLog", new string[] {
                "Log",
                "Log",
                "Log",
                "Log"
            });
            Language.Add("Verbunden", new string[] {
                "Verbunden mit P2x",
                "Connected to P2x",
                "Connecter",
                "Collegato con P2x"
            });
            Language.Add("Getrennt", new string[] {
                "Verbindung zu P2x getrennt",
                "Disconnected from P2x",
                "Connexion déconnecter",
                "Collegamento con il P2x interrotto"
            });
            // All four slots are empty strings here and in tsslRevInfo, so the key exists in every
            // language but yields no visible text until something else replaces it.
            Language.Add("tsslStatusR", new string[] {
                "",
                "",
                "",
                ""
            });
            Language.Add("DatenLaden", new string[] {
                "Lade Daten aus P2x ...",
                "Loading data from P2x ...",
                "Charger données de P2x ...",
                "Carica dati dal P2x ..."
            });
            Language.Add("DatenSenden", new string[] {
                "Speichere Daten auf den P2x ...",
                "Sending Daten to P2x ...",
                "Mémoriser ...",
                "Salva dati sul P2x ..."
            });
            Language.Add("tsslRevInfo", new string[] {
                "",
                "",
                "",
                ""
            });
            Language.Add("tsmiSettings", new string[] {
                "Einstellungen",
                "Settings",
                "Paramètres",
                "Impostazioni"
            });
            Language.Add("tsmiOpen", new string[] {
                "Öffnen ...",
                "Open ...",
                "Ouvrier ...",
                "Apri ..."
            });
            Language.Add("tsmiSave", new string[] {
                "Speichern unter ...",
                "Save as ...",
                "Enregistrer sous ...",
                "Salva con nome ..."
            });
            Language.Add("tsmiLang", new string[] {
                "Sprache",
                "Language",
                "Langue",
                "Lingua"
            });
            // The keys tsmiLangD, tsmiLangE, tsmiLangF and tsmiLangI have the same form the
            // language menu loop below builds from "tsmiLang" plus Language.CurrentLang. That loop
            // also reads the final character of such a name as a LangType, so the suffixes here
            // and the enum names must stay in step.
            Language.Add("tsmiLangD", new string[] {
                "Deutsch",
                "German",
                "Allemand",
                "Tedesco"
            });
            Language.Add("tsmiLangE", new string[] {
                "Englisch",
                "English",
                "Anglais",
                "Inglese"
            });
            Language.Add("tsmiLangF", new string[] {
                "Französisch",
                "French",
                "Français",
                "Francese"
            });
            Language.Add("tsmiLangI", new string[] {
                "Italienisch",
                "Italian",
                "Italien",
                "Italiano"
            });
            Language.Add("tsmiExtra", new string[] {
                "Extra",
                "Extra",
                "Extra",
                "Extra"
            });
            Language.Add("tsmiComPort", new string[] {
                "ComPort",
                "ComPort",
                "ComPort",
                "ComPort"
            });
            Language.Add("tsmiView", new string[] {
                "Ansicht",
                "View",
                "Affichage",
                "Veduta"
            });
            // tsmiViewD, tsmiViewVS, tsmiViewMF and tsmiViewSG are the same prefixes that the four
            // unit menu loops below join with the saved unit setting to find the item to check.
            Language.Add("tsmiViewD", new string[] {
                "Einheit Druck",
                "Unit pressure",
                "Unité pression",
                "Unità pressione"
            });
            Language.Add("tsmiViewVS", new string[] {
                "Einheit Volumenstrom",
                "Unit volume flow ",
                "Unité débit volumétrique",
                "Unità flusso volumetrico"
            });
            Language.Add("tsmiViewMF", new string[] {
                "Einheit Massenstrom",
                "Unit mass flow",
                "Unité débit massique",
                "Unità flusso di massa"
            });
            Language.Add("tsmiViewSG", new string[] {
                "Einheit Strömungsgeschwindigkeit",
                "Unit flow rate",
                "Unité courant vit",
                "Unità velocità flusso"
            });
            Language.Add("tsmiQM", new string[] {
                "?",
                "?",
                "?",
                "?"
            });
            Language.Add("tsmiHelp", new string[] {
                "Hilfe (eng)",
                "Help",
                "Aide (anglais)",
                "Aiuto (inglese)"
            });
            Language.Add("PW_Text", new string[] {
                "Sicherheitscode eingeben",
                "Enter safety code",
                "Entrée code de sécurité",
                "Input codice di sicurezza"
            });
            Language.Add("NPW_Text", new string[] {
                "neuen Sicherheitscode eingeben",
                "Enter new safety code",
                "Entrée nouveau code de sécurité",
                "Input codice nuovo"
            });
            Language.Add("OK_Text", new string[] {
                "Sicherheitscode angenommen",
                "Safety code accepted",
                "Code de sécurité accepté",
                "Codice accettato"
            });
            Language.Add("NOK_Text", new string[] {
                "Sicherheitscode ungültig",
                "Safety code invalid",
                "Code de sécurité non valide",
                "Codice non valido"
            });
            Language.Add("bLoad", new string[] {
                "Laden",
                "Load",
                "Charger",
                "Carica"
            });
            Language.Add("bSend", new string[] {
                "Speichern",
                "Store",
                "Sauvg.",
                "Salvare"
            });
            Language.Add("bConnect", new string[] {
                "Verbinden",
                "Connect",
                "Connecter",
                "Collega"
            });
            Language.Add("bDisconnect", new string[] {
                "Trennen",
                "Disconnect",
                "Déconnecter",
                "Interrompi collegamento"
            });
            Language.Add("bMZ", new string[] {
                "Nullieren",
                "Zero-point calib.",
                "Zero",
                "Correzione dello zero"
            });
            Language.Add("bClearDiag", new string[] {
                "Löschen",
                "Clear",
                "Supprimer",
                "Cancellare"
            });
            Language.Add("bLogClear", new string[] {
                "Löschen",
                "Clear",
                "Supprimer",
                "Cancellare"
            });
            Language.Add("bLogSave", new string[] {
                "Speichern unter ...",
                "Save as ...",
                "Enregistrer sous ...",
                "Salva con nome ..."
            });
            Language.Add("cbLoadWE", new string[] {
                "Werkseinstellungen",
                "Factory settings",
                "UA",
                "Impostazioni di fabbrica"
            });
            Language.Add("cbLogActive", new string[] {
                "Log aktiv",
                "Log active",
                "Log active",
                "Log attiva"
            });
            Language.Add("gbScal", new string[] {
                "Skalierung",
                "Scale",
                "Échelle",
                "Scala"
            });
            Language.Add("lChangeUnitD", new string[] {
                "Druckeinheit",
                "Pressure unit",
                "Unitéde de pression",
                "Unità pressione"
            });
            Language.Add("gbLVF", new string[] {
                "Verbrauch",
                "Consumption",
                "Consomm. air",
                "Consumo aria"
            });
            Language.Add("gbLVF2", new string[] {
                "Verbrauch",
                "Consumption",
                "Consomm. air",
                "Consumo aria"
            });
            // Passes scaleType.D, the same scaleType the ScalU parameter is registered with.
            // lScalO, lPRelai1/2 and lHRelai1/2 likewise pair with ScalO, PRelai1/2 and HRelai1/2,
            // all registered with scaleType.D.
            Language.Add("lScalU", new string[] {
                "Unten",
                "Bottom",
                "Bas",
                "Sotto"
            }, scaleType.D);
            Language.Add("lScalO", new string[] {
                "Oben",
                "Top",
                "Haut",
                "Sopra"
            }, scaleType.D);
            // The three entries lScalVS, lScalMF and lScalSG each carry a different scaleType (VS,
            // MF, SG), matching ScalVS, ScalMF and ScalSG below one for one.
            Language.Add("lScalVS", new string[] {
                "Volumenstr. bei max. Skalierwert",
                "Vol. flow (max. Scale)",
                "Débit volumétrique au max. Échelle",
                "Flusso volum. con valore di scala max."
            }, scaleType.VS);
            Language.Add("lScalMF", new string[] {
                "Massenstr. bei max. Skalierwert",
                "Mass flow (max. Scale)",
                "Débit massique au max. Échelle",
                "Flusso di massa con valore di scala max."
            }, scaleType.MF);
            Language.Add("lScalSG", new string[] {
                "Str.Gesch. bei max. Skalierwert",
                "Flow rate (max. Scale)",
                "Courant vit au max. Échelle",
                "Vel. flusso con valore di scala max."
            }, scaleType.SG);
            Language.Add("gbOther", new string[] {
                "Anzeige/Ausgang",
                "Display/Output",
                "Display/Output",
                "Display/Output"
            });
            Language.Add("gbDisplay", new string[] {
                "Display",
                "Display",
                "Display",
                "Display"
            });
            Language.Add("lUnitD", new string[] {
                "Einheit",
                "Unit",
                "Unité",
                "Unità"
            });
            // The texts embed "\n\r" pairs to split the note across lines; every language slot
            // uses the same breaks, so a display that wraps on them shows three lines in each
            // language.
            Language.Add("lUnitDInfo", new string[] {
                "Hinweis:\n\rPa ... inHg -> Ausgang: linear \n\rm³/s ... km/h -> Ausgang: radiziert",
                "please notice:\n\rPa ... inHg -> output: linear \n\rm³/s ... km/h -> output: square root",
                "remarque:\n\rPa ... inHg -> sortie: linéare \n\rm³/s ... km/h -> sortie: racine carrée",
                "informazione :\n\rPa ... inHg -> risultato lineare\n\rm³/s ... km/h -> risultato radice"
            });
            Language.Add("lDAC_Out", new string[] {
                "Ausgang",
                "Output",
                "Output",
                "Output"
            });
            // DAC_Out_0 to DAC_Out_3 give four option texts, and the DAC_Out parameter below is
            // registered with the numbers 0 and 3. The same suffix pattern pairs Res_0..Res_5 with
            // Res (0 and 5), Sound_0..Sound_1 with Sound (0 and 1) and LVF_Mode_0..LVF_Mode_3 with
            // LVF_Mode (0 and 3). Adding an option text without changing the paired numbers, or
            // the reverse, leaves the two out of step.
            Language.Add("DAC_Out_0", new string[] {
                "4 .. 20 mA",
                "4 .. 20 mA",
                "4 .. 20 mA",
                "4 .. 20 mA"
            });
            Language.Add("DAC_Out_1", new string[] {
                "0 .. 20 mA",
                "0 .. 20 mA",
                "0 .. 20 mA",
                "0 .. 20 mA"
            });
            Language.Add("DAC_Out_2", new string[] {
                "-5 .. +5 V",
                "-5 .. +5 V",
                "-5 .. +5 V",
                "-5 .. +5 V"
            });
            Language.Add("DAC_Out_3", new string[] {
                "0 .. 10 V",
                "0 .. 10 V",
                "0 .. 10 V",
                "0 .. 10 V"
            });
            Language.Add("lRes", new string[] {
                "Auflösung",
                "Resolution",
                "Résolution",
                "Risoluzione"
            });
            Language.Add("Res_0", new string[] {
                "max.",
                "max.",
                "max.",
                "max."
            });
            Language.Add("Res_1", new string[] {
                "0,01%",
                "0,01%",
                "0,01%",
                "0,01%"
            });
            Language.Add("Res_2", new string[] {
                "0,1%",
                "0,1%",
                "0,1%",
                "0,1%"
            });
            Language.Add("Res_3", new string[] {
                "0,2%",
                "0,2%",
                "0,2%",
                "0,2%"
            });
            Language.Add("Res_4", new string[] {
                "0,5%",
                "0,5%",
                "0,5%",
                "0,5%"
            });
            Language.Add("Res_5", new string[] {
                "1%",
                "1%",
                "1%",
                "1%"
            });
            Language.Add("lSound", new string[] {
                "Tastenton",
                "Click",
                "clic",
                "clic"
            });
            Language.Add("Sound_0", new string[] {
                "Aus",
                "Off",
                "Non",
                "No"
            });
            Language.Add("Sound_1", new string[] {
                "An",
                "On",
                "Oui",
                "Si"
            });
            Language.Add("OVP_0", new string[] {
                "Aus",
                "Off",
                "Non",
                "No"
            });
            Language.Add("OVP_1", new string[] {
                "An",
                "On",
                "Oui",
                "Si"
            });
            Language.Add("lLang", new string[] {
                "Sprache",
                "Language",
                "Langue",
                "Lingua"
            });
            // Lang_0 to Lang_3 are numbered in the same order as the SelectedIndex values 0 to 3
            // that both switches below assign to the Lang combo. Reordering one side without the
            // other would show a different language name than the one applied.
            Language.Add("Lang_0", new string[] {
                "Englisch",
                "English",
                "Anglais",
                "Inglese"
            });
            Language.Add("Lang_1", new string[] {
                "Deutsch",
                "German",
                "Allemand",
                "Tedesco"
            });
            Language.Add("Lang_2", new string[] {
                "Italienisch",
                "Italian",
                "Italien",
                "Italiano"
            });
            Language.Add("Lang_3", new string[] {
                "Französisch",
                "French",
                "Français",
                "Francese"
            });
            // The MinMax.MinMax entries are lAutoNull, lFilter, lSMU, lCode, lTRelai1/2,
            // lARelai1/2, lSRelai1/2, lHell and lKontrast. Each is "l" plus the name of a
            // parameter registered below, with the same separate argument marking all of them.
            Language.Add("lAutoNull", new string[] {
                "Autom. Nullierung [min]",
                "zero-point calib. [min]",
                "Auto zero [min]",
                "Correz. autom. zero [min]"
            }, MinMax.MinMax);
            Language.Add("lFilter", new string[] {
                "Filter [ms]",
                "Filter [ms]",
                "Filtre [ms]",
                "Filtro [ms]"
            }, MinMax.MinMax);
            Language.Add("lSMU", new string[] {
                "SMU [%]",
                "LFV [%]",
                "GMS [%]",
                "SPI [%]"
            }, MinMax.MinMax);
            Language.Add("lCode", new string[] {
                "Passwort Menü",
                "Menu password",
                "Code",
                "Codice"
            }, MinMax.MinMax);
            Language.Add("gbRelai1", new string[] {
                "Relais 1",
                "Relay 1",
                "Relais 1",
                "Relè 1"
            });
            Language.Add("lPRelai1", new string[] {
                "Schaltdruck",
                "Switching pressure",
                "Valeur",
                "Pressione di commutazione"
            }, scaleType.D);
            Language.Add("lRRelai1", new string[] {
                "Schaltrichtung",
                "Switching direction",
                "Mode",
                "Direzione di commutazione"
            });
            // RRelai1_0 to RRelai1_3 number four option texts from 0 to 3. The RRelai1 parameter,
            // however, is registered with -1 and 2 and scaleType.p1, so the text suffix and the
            // parameter's numbers are not the same pair; RRelai2 follows the same layout.
            Language.Add("RRelai1_0", new string[] {
                "Fallend",
                "Descending",
                "Descente",
                "Decrescente"
            });
            Language.Add("RRelai1_1", new string[] {
                "Aus",
                "Off",
                "Non",
                "Disinserito"
            });
            Language.Add("RRelai1_2", new string[] {
                "Steigend",
                "Ascending",
                "Monter",
                "Crescente"
            });
            Language.Add("RRelai1_3", new string[] {
                "Verbrauch",
                "Consumption",
                "Consomm. air",
                "Consumo aria"
            });
            Language.Add("lTRelai1", new string[] {
                "Schaltverzögerung [ms]",
                "Switch delay [ms]",
                "TV [ms]",
                "Ritardo di commutazione [ms]"
            }, MinMax.MinMax);
            Language.Add("lARelai1", new string[] {
                "Abfallverzögerung [ms]",
                "Dropout delay [ms]",
                "TN [ms]",
                "Tempo di risposta"
            }, MinMax.MinMax);
            Language.Add("lSRelai1", new string[] {
                "Klanglänge [ms]",
                "Alarm duration [ms]",
                "Son [ms]",
                "Lunghezza suono [ms]"
            }, MinMax.MinMax);
            Language.Add("lHRelai1", new string[] {
                "Hysterese",
                "Hysteresis",
                "Hystérésis",
                "Isteresi"
            }, scaleType.D);
            Language.Add("RFilter1_0", new string[] {
                "Aus",
                "Off",
                "Non",
                "No"
            });
            Language.Add("RFilter1_1", new string[] {
                "An",
                "On",
                "Oui",
                "Si"
            });
            Language.Add("gbRelai2", new string[] {
                "Relais 2",
                "Relay 2",
                "Relais 2",
                "Relè 2"
            });
            Language.Add("lPRelai2", new string[] {
                "Schaltdruck",
                "Switching pressure",
                "Valeur",
                "Pressione di commutazione"
            }, scaleType.D);
            Language.Add("lRRelai2", new string[] {
                "Schaltrichtung",
                "Switching direction",
                "Mode",
                "Direzione di commutazione"
            });
            Language.Add("RRelai2_0", new string[] {
                "Fallend",
                "Descending",
                "Descente",
                "Decrescente"
            });
            Language.Add("RRelai2_1", new string[] {
                "Aus",
                "Off",
                "Non",
                "Disinserito"
            });
            Language.Add("RRelai2_2", new string[] {
                "Steigend",
                "Ascending",
                "Monter",
                "Crescente"
            });
            Language.Add("RRelai2_3", new string[] {
                "Verbrauch",
                "Consumption",
                "Consomm. air",
                "Consumo aria"
            });
            Language.Add("lTRelai2", new string[] {
                "Schaltverzögerung [ms]",
                "Switch delay [ms]",
                "TV [ms]",
                "Ritardo di commutazione [ms]"
            }, MinMax.MinMax);
            Language.Add("lARelai2", new string[] {
                "Abfallverzögerung [ms]",
                "Dropout delay [ms]",
                "TN [ms]",
                "Tempo di risposta"
            }, MinMax.MinMax);
            Language.Add("lSRelai2", new string[] {
                "Klanglänge [ms]",
                "Alarm duration [ms]",
                "Son [ms]",
                "Lunghezza suono [ms]"
            }, MinMax.MinMax);
            Language.Add("lHRelai2", new string[] {
                "Hysterese",
                "Hysteresis",
                "Hystérésis",
                "Isteresi"
            }, scaleType.D);
            Language.Add("lOVP", new string[] {
                "Überdruckschutz",
                "Overpressure protection",
                "Protection contre la surpression",
                "Protezione da sovrapressione"
            });
            Language.Add("lRFilter1", new string[] {
                "Filter",
                "Filter",
                "Filtre",
                "Filtro"
            });
            Language.Add("lRFilter2", new string[] {
                "Filter",
                "Filter",
                "Filtre",
                "Filtro"
            });
            Language.Add("RFilter2_0", new string[] {
                "Aus",
                "Off",
                "Non",
                "No"
            });
            Language.Add("RFilter2_1", new string[] {
                "An",
                "On",
                "Oui",
                "Si"
            });
            Language.Add("lLVF_Mode", new string[] {
                "Modus",
                "Mode",
                "Mode",
                "Modo"
            });
            Language.Add("LVF_Mode_0", new string[] {
                "Aus",
                "Off",
                "Non",
                "No"
            });
            // These three entries hold symbol strings identical in all four slots, so switching
            // language leaves the LVF_Mode options unchanged apart from LVF_Mode_0.
            Language.Add("LVF_Mode_1", new string[] {
                "Σ(∆P>0)",
                "Σ(∆P>0)",
                "Σ(∆P>0)",
                "Σ(∆P>0)"
            });
            Language.Add("LVF_Mode_2", new string[] {
                "Σ(∆P)",
                "Σ(∆P)",
                "Σ(∆P)",
                "Σ(∆P)"
            });
            Language.Add("LVF_Mode_3", new string[] {
                "Σ(abs∆P)",
                "Σ(abs∆P)",
                "Σ(abs∆P)",
                "Σ(abs∆P)"
            });
            Language.Add("lLVF_Inc_0", new string[] {
                "Puls",
                "Pulse",
                "Impuls.",
                "Impulso"
            });
            Language.Add("lLVF_Inc_1", new string[] {
                "Vol./Puls[m³]",
                "Vol/Pulse[m³]",
                "Vol/Impuls.[m³]",
                "Vol/Impulso[m³]"
            });
            Language.Add("lLVF_Inc_2", new string[] {
                "Vol./Puls[ft³]",
                "Vol/Pulse[ft³]",
                "Vol/Impuls.[ft³]",
                "Vol/Impulso[ft³]"
            });
            Language.Add("lLVF_Inc_3", new string[] {
                "Masse/Puls[kg]",
                "Mass/Pulse[kg]",
                "Masse/Imp.[kg]",
                "Massa/Imp.[kg]"
            });
            Language.Add("lLVF_Puls", new string[] {
                "Pulsdauer",
                "Pulse dur.",
                "Durée Imp.",
                "Durata Imp."
            });
            Language.Add("lLVF_Pause", new string[] {
                "Pulspause",
                "Pulse break",
                "Pause Imp.",
                "Pausa Imp."
            });
            Language.Add("lLVF_Filter", new string[] {
                "Filter",
                "Filter",
                "Filtre",
                "Filtro"
            });
            Language.Add("LVF_Filter_0", new string[] {
                "Aus",
                "Off",
                "Non",
                "No"
            });
            Language.Add("LVF_Filter_1", new string[] {
                "An",
                "On",
                "Oui",
                "Si"
            });
            Language.Add("lLVF_Rel", new string[] {
                "Pulsausgang",
                "Pulse out",
                "Sortie Imp.",
                "Usc. Imp."
            });
            Language.Add("LVF_Rel_0", new string[] {
                "Aus",
                "Off",
                "Non",
                "No"
            });
            Language.Add("LVF_Rel_1", new string[] {
                "Rel 1",
                "Rel 1",
                "Rel 1",
                "Rel 1"
            });
            Language.Add("LVF_Rel_2", new string[] {
                "Rel 2",
                "Rel 2",
                "Rel 2",
                "Rel 2"
            });
            Language.Add("lLVF_Alt", new string[] {
                "Alte Summe",
                "Former Sum",
                "Somme avant",
                "Somma ante."
            });
            Language.Add("bLClr", new string[] {
                "Reset Sum.",
                "Reset Sum.",
                "Reset Som.",
                "Reset Som."
            });
            Language.Add("bLRcl", new string[] {
                "Recall Sum.",
                "Recall Sum.",
                "Recall Som.",
                "Recall Som."
            });
            Language.Add("lLVF_Code", new string[] {
                "Code",
                "Code",
                "Code",
                "Codice"
            });
            Language.Add("lVerbrauch", new string[] {
                "Verbrauch",
                "Consumption",
                "Consomm. air",
                "Consumo aria"
            });
            Language.Add("lBetrieb", new string[] {
                "Betrieb",
                "Operation",
                "Opération",
                "Operazione"
            });
            Language.Add("bChg_Code", new string[] {
                "Code ändern",
                "change code",
                "échg. code",
                "sost. codice"
            });
            Language.Add("lHell", new string[] {
                "Helligkeit",
                "Brightness",
                "luminosité",
                "intensité"
            }, MinMax.MinMax);
            Language.Add("lKontrast", new string[] {
                "Kontrast",
                "Contrast",
                "contraste",
                "contrasto"
            }, MinMax.MinMax);
            Language.Add("lFarbw", new string[] {
                "Farbwechsel",
                "Colorchange",
                "Change coleur",
                "Cambia colore"
            });
            Language.Add("Farbw", new string[] {
                "Farbwechsel",
                "Colorchange",
                "Change coleur",
                "Cambia colore"
            });
            Language.Add("Farbw_0", new string[] {
                "Aus",
                "Off",
                "Non",
                "No"
            });
            Language.Add("Farbw_1", new string[] {
                "An",
                "On",
                "Oui",
                "Si"
            });
            Language.Add("lBeltg", new string[] {
                "Beleuchtung",
                "Backlight",
                "Illumination",
                "Illumunazione"
            });
            Language.Add("BLight", new string[] {
                "Beleuchtung",
                "Backlight",
                "Illumination",
                "Illumunazione"
            });
            Language.Add("BLight_0", new string[] {
                "Aus",
                "Off",
                "Sans",
                "Senza"
            });
            Language.Add("BLight_1", new string[] {
                "Weiss",
                "White",
                "Blanc",
                "Bianco"
            });
            Language.Add("BLight_2", new string[] {
                "Blau",
                "Blue",
                "Blue",
                "Blu"
            });
            Language.Add("lLogTime", new string[] {
                "Messhäufigkeit [s]:",
                "Frequency of measurement [s]:",
                "Fréquence de mesure [s]:",
                "Frequenza di misura [s]:"
            });
            Language.Add("lIstwertName", new string[] {
                "Istwert:",
                "Value:",
                "Valeur:",
                "Valore effettivo:"
            });
            Language.Add("lIstOutName", new string[] {
                "Ausgang(calc.):",
                "Output(calc.):",
                "Output(calc.):",
                "Output(calc.):"
            });
            Language.Add("lIstwert", new string[] {
                "-",
                "-",
                "-",
                "-"
            });
            Language.Add("lIstOut", new string[] {
                "-",
                "-",
                "-",
                "-"
            });
            // Registers the device parameters, in this order, after all texts. Two overloads are
            // used. The long one passes a name, three strings, a dataType, a scaleType, a bool,
            // two numbers and three more bools; the short one passes only name, dataType,
            // scaleType and two numbers. In the long form every non-empty second string starts
            // with "?", and most non-empty third strings start with ">". MZ, MTeach, RecallWE and
            // SaveSet have a plain third string instead.
            Port.Parameter.Add("IP", "?IP", "", "IP", dataType.Float, scaleType.None, false, 0.000000, 0.000000, true, false, false);
            // The name here is "Einheit", while its strings say "UnitD". A separate short-form
            // entry is registered under the name "UnitD" a few lines down. SetValue and GetIndex
            // later in this method pass the name "UnitD".
            Port.Parameter.Add("Einheit", "?UnitD", "", "UnitD", dataType.UInt, scaleType.None, false, 0.000000, 0.000000, true, false, false);
            Port.Parameter.Add("ST", "?ST", "", "ST", dataType.String, scaleType.None, false, 0.000000, 0.000000, false, false, false);
            Port.Parameter.Add("MZ", "", "MZ", "", dataType.String, scaleType.None, false, 0.000000, 0.000000, false, false, false);
            Port.Parameter.Add("DMB", "?DMB", "", "DMB", dataType.UInt, scaleType.None, false, 0.000000, 0.000000, false, false, false);
            Port.Parameter.Add("MTeach", "", "MTeach", "ST", dataType.String, scaleType.None, false, 0.000000, 0.000000, false, false, false);
            Port.Parameter.Add("RecallWE", "", "RecallWE", "OK", dataType.String, scaleType.None, false, 0.000000, 0.000000, false, false, false);
            Port.Parameter.Add("SaveSet", "", "SaveSet", "OK", dataType.String, scaleType.None, false, 0.000000, 0.000000, false, false, false);
            // This is the entry named "UnitD" that SetValue and GetIndex address after the
            // pressure unit combo is set. Its numbers 0 and 19 use scaleType.None, so no unit
            // scaling applies to them.
            Port.Parameter.Add("UnitD", dataType.UInt, scaleType.None, 0.000000, 19.000000);
            Port.Parameter.Add("ScalU", dataType.Float, scaleType.D, -100000.000000, 100000.000000);
            Port.Parameter.Add("ScalO", dataType.Float, scaleType.D, -100000.000000, 100000.000000);
            Port.Parameter.Add("ScalMF", dataType.Float, scaleType.MF, 0.000000, 200.000000);
            Port.Parameter.Add("ScalVS", dataType.Float, scaleType.VS, 0.000000, 200.000000);
            Port.Parameter.Add("ScalSG", dataType.Float, scaleType.SG, 0.000000, 400.000000);
            // DAC_Out is the only entry whose last two bools are both true; it is registered in
            // the long form while its neighbours Res and Sound use the short one.
            Port.Parameter.Add("DAC_Out", "?DAC Out", ">DAC Out", "DAC Out", dataType.UInt, scaleType.None, true, 0.000000, 3.000000, false, true, true);
            Port.Parameter.Add("Res", dataType.Int, scaleType.None, 0.000000, 5.000000);
            Port.Parameter.Add("Sound", dataType.Int, scaleType.None, 0.000000, 1.000000);
            // Lang is registered with 1 and 4 and scaleType.m1, while its option texts Lang_0 to
            // Lang_3 and the combo indices run from 0 to 3. Change these numbers and the scaleType
            // together, never one alone.
            Port.Parameter.Add("Lang", dataType.UInt, scaleType.m1, 1.000000, 4.000000);
            Port.Parameter.Add("AutoNull", dataType.UInt, scaleType.None, 0.000000, 2999.000000);
            // Filter is registered with 25 and 60000, unlike the other entries whose first number
            // is 0. These are the numbers its lFilter label (added with MinMax.MinMax) belongs to.
            Port.Parameter.Add("Filter", "?Filter", ">Filter", "Filter", dataType.Int, scaleType.None, true, 25.000000, 60000.000000, false, true, false);
            Port.Parameter.Add("SMU", dataType.UFloat, scaleType.None, 0.0000000, 10.000000);
            Port.Parameter.Add("Code", "", ">Code", "Code", dataType.String, scaleType.None, true, 0.000000, 9999.000000, false, true, false);
            // OVP and OVP_Intern share the "?OVP" string and the numbers 0 and 2. Only OVP_Intern
            // carries a ">OVP" string, and only OVP is given an empty value by SetValue near the
            // end of this method.
            Port.Parameter.Add("OVP", "?OVP", "", "OVP", dataType.UInt, scaleType.None, true, 0.000000, 2.000000, false, true, false);
            Port.Parameter.Add("OVP_Intern", "?OVP", ">OVP", "OVP", dataType.UInt, scaleType.None, true, 0.000000, 2.000000, false, false, false);
            Port.Parameter.Add("PRelai1", dataType.Float, scaleType.D, -100000.000000, 100000.000000);
            // RRelai1 and RRelai2 use -1 and 2 with scaleType.p1, which differs from the 0 to 3
            // numbering of their RRelai*_0..RRelai*_3 option texts.
            Port.Parameter.Add("RRelai1", dataType.Int, scaleType.p1, -1.000000, 2.000000);
            Port.Parameter.Add("TRelai1", dataType.UInt, scaleType.None, 0.000000, 30000.000000);
            Port.Parameter.Add("ARelai1", dataType.Int, scaleType.None, 0.000000, 30000.000000);
            Port.Parameter.Add("SRelai1", dataType.UInt, scaleType.None, 0.000000, 1000.000000);
            Port.Parameter.Add("HRelai1", dataType.UFloat, scaleType.D, 0.000000, 100000.000000);
            Port.Parameter.Add("RFilter1", dataType.UInt, scaleType.None, 0.000000, 1.000000);
            Port.Parameter.Add("PRelai2", dataType.Float, scaleType.D, -100000.000000, 100000.000000);
            Port.Parameter.Add("RRelai2", dataType.Int, scaleType.p1, -1.000000, 2.000000);
            Port.Parameter.Add("TRelai2", dataType.UInt, scaleType.None, 0.000000, 30000.000000);
            Port.Parameter.Add("ARelai2", dataType.Int, scaleType.None, 0.000000, 30000.000000);
            Port.Parameter.Add("SRelai2", dataType.UInt, scaleType.None, 0.000000, 1000.000000);
            Port.Parameter.Add("HRelai2", dataType.UFloat, scaleType.D, 0.000000, 100000.000000);
            Port.Parameter.Add("RFilter2", dataType.UInt, scaleType.None, 0.000000, 1.000000);
            Port.Parameter.Add("LVF_Mode", dataType.UInt, scaleType.None, 0.000000, 3.000000);
            // LVF_Inc is the only entry with scaleType.LVF and a fractional first number, 0.1; the
            // four lLVF_Inc_0..lLVF_Inc_3 texts above label it.
            Port.Parameter.Add("LVF_Inc", dataType.Float, scaleType.LVF, 0.1, 10000.000000);
            Port.Parameter.Add("LVF_Pause", dataType.UInt, scaleType.None, 50.000000, 2000.000000);
            Port.Parameter.Add("LVF_Puls", dataType.UInt, scaleType.None, 20.000000, 2000.000000);
            Port.Parameter.Add("LVF_Filter", dataType.UInt, scaleType.None, 0.000000, 1.000000);
            Port.Parameter.Add("LVF_Rel", "?LVF_Rel", "", "LVF_Rel", dataType.Int, scaleType.None, false, 0.000000, 2.000000, false, false, false);
            Port.Parameter.Add("LVF_Alt", "?LVF_Alt", "", "LVF_Alt", dataType.Float, scaleType.None, false, 0.000000, 1000000000000.000000, false, false, false);
            // The names LVF_Stat, LVF_CCode and LVF all carry "LVF" as their fourth string, while
            // their names and second strings differ. Lookups by name therefore need the exact
            // name, not the fourth string.
            Port.Parameter.Add("LVF_Stat", "?LVF_Stat", "", "LVF", dataType.String, scaleType.None, false, 0.000000, 0.000000, false, false, false);
            Port.Parameter.Add("LVF_RCL", "", ">LVF_Rcl", "OK", dataType.String, scaleType.None, false, 0.000000, 0.000000, false, false, false);
            Port.Parameter.Add("LVF_CLR", "", ">LVF_Res", "OK", dataType.String, scaleType.None, false, 0.000000, 0.000000, false, false, false);
            Port.Parameter.Add("LVF_Code", "", ">LVF_Code", "LVF_Code", dataType.String, scaleType.None, true, 0.000000, 9999.000000, false, false, false);
            Port.Parameter.Add("LVF", "?LVF", "", "LVF", dataType.Float, scaleType.None, false, 0.000000, 0.000000, true, false, false);
            Port.Parameter.Add("LVF_Unit", "?LVF_Unit", "", "LVF_Unit", dataType.Float, scaleType.None, false, 0.000000, 0.000000, true, false, false);
            Port.Parameter.Add("Betrieb", "?Betrieb", "", "Betrieb", dataType.Float, scaleType.None, false, 0.000000, 0.000000, true, false, false);
            // LVF_CCode queries with "?LVF_Code", the same text used by the name of the LVF_Code
            // entry above, which has no second string of its own. The two entries are distinct by
            // name only.
            Port.Parameter.Add("LVF_CCode", "?LVF_Code", "", "LVF", dataType.String, scaleType.None, true, 0.000000, 9999.000000, false, false, false);
            Port.Parameter.Add("BLight", "?B-Light", ">B-Light", "B-Light", dataType.UInt, scaleType.None, true, 0.000000, 2.000000, false, true, false);
            Port.Parameter.Add("Kontrast", "?Kontrast", ">Kontrast", "Kontrast", dataType.UInt, scaleType.None, true, 0.000000, 32.000000, false, true, false);
            Port.Parameter.Add("Hell", "?Helligk.", ">Helligk.", "Helligk.", dataType.UInt, scaleType.None, true, 0.000000, 16.000000, false, true, false);
            Port.Parameter.Add("Farbw", "?C-Change", ">C-Change", "C-Change", dataType.UInt, scaleType.None, true, 0.000000, 1.000000, false, true, false);
            // GetText can be called here because the Getrennt key was added above. The status
            // strip starts with the disconnected text on a red background until something else
            // changes it.
            tsslStatus.Text = Language.GetText("Getrennt");
            tsslStatus.BackColor = Color.Red;
            // The maximum is read only after every Port.Parameter.Add above has run, so it counts
            // all registered entries. Moving this line earlier, or adding parameters after it,
            // leaves the bar with a maximum smaller than the entry count.
            progressBar1.Maximum = Port.Parameter.Parameter.Count;
            // Enum.Parse throws an ArgumentException when the saved Lang string is empty or not a
            // LangType name, so a bad saved value stops this handler here. SetCulture has to come
            // after the Language.Add calls, since the texts it switches to must already be
            // registered.
            SetCulture((LangType)Enum.Parse(typeof(LangType), P2x.Properties.Settings.Default.Lang));
            //COM ports
            foreach (string sp in SerialPort.GetPortNames())
            {
                // One menu item is added per port name GetPortNames returns. With no ports the
                // submenu stays empty and no port item is checked. The cast below assumes the
                // collection creates ToolStripMenuItem entries for plain text, and
                // DropDownItems.Count - 1 always points at the item just added.
                tsmiComPort.DropDownItems.Add(sp);
                // Ordinal, case-sensitive string comparison. If the saved port is not in the
                // current list, no item is checked and the setting keeps its old value until the
                // user clicks a port.
                if (P2x.Properties.Settings.Default.ComPort == sp)
                {
                    ((ToolStripMenuItem)tsmiComPort.DropDownItems[tsmiComPort.DropDownItems.Count - 1]).CheckState = CheckState.Checked;
                }
                ((ToolStripMenuItem)tsmiComPort.DropDownItems[tsmiComPort.DropDownItems.Count - 1]).Click += new EventHandler((clicker, args) =>
                {
                    // Unchecks every item first so that exactly one port ends up checked. The cast
                    // requires every entry in the submenu to be a ToolStripMenuItem.
                    foreach (var item in tsmiComPort.DropDownItems)
                    {
                        ((ToolStripMenuItem)item).Checked = false;
                    }
                    // The handler reads the port name from the clicked item's own Text through the
                    // sender argument rather than from the loop variable sp, so each item stores
                    // the port it displays.
                    P2x.Properties.Settings.Default.ComPort = ((ToolStripMenuItem)clicker).Text;
                    ((ToolStripMenuItem)clicker).Checked = true;
                    // Save persists the choice immediately. A crash or forced exit later in the
                    // session does not lose the selected port.
                    P2x.Properties.Settings.Default.Save();
                });
            }
            //Lang
            foreach (ToolStripMenuItem item in tsmiLang.DropDownItems)
            {
                // The enum value turns into its name when joined to the string, so a current
                // language F gives "tsmiLangF". Only an item whose Name matches exactly starts
                // checked. If none matches, nothing in the menu is checked.
                if (item.Name == "tsmiLang" + Language.CurrentLang)
                {
                    item.Checked = true;
                }
                // Every item in the language menu gets this same handler. The foreach types items
                // as ToolStripMenuItem, so any other kind of item in that collection would throw
                // during load.
                item.Click += new EventHandler((clicker, args) =>
                {
                    // ss is overwritten before it is read. The empty initial value only exists for
                    // the declaration.
                    string ss = "";
                    foreach (var item2 in tsmiLang.DropDownItems)
                    {
                        ((ToolStripMenuItem)item2).Checked = false;
                    }
                    // Removing all but the last character keeps only the suffix of the item's
                    // Name. For example "tsmiLangF" has length 9, so Remove(0, 8) leaves "F". This
                    // only works while each language item name ends in exactly one character that
                    // is a LangType name; a longer suffix would make Enum.Parse fail.
                    ss = ((ToolStripMenuItem)clicker).Name.Remove(0, ((ToolStripMenuItem)clicker).Name.Length - 1);
                    // Order matters: the suffix is stored first, the clicked item checked, culture
                    // switched, and the setting saved only after SetCulture returns. An exception
                    // in SetCulture or Enum.Parse therefore leaves the new value unsaved.
                    P2x.Properties.Settings.Default.Lang = ss;
                    ((ToolStripMenuItem)clicker).Checked = true;
                    SetCulture((LangType)Enum.Parse(typeof(LangType), ss));
                    P2x.Properties.Settings.Default.Save();
                    switch (Language.CurrentLang)
                    {
                        case LangType.E:
                            Lang.SelectedIndex = 0;
                            break;
                        case LangType.D:
                            Lang.SelectedIndex = 1;
                            break;
                        case LangType.I:
                            Lang.SelectedIndex = 2;
                            break;
                        case LangType.F:
                            Lang.SelectedIndex = 3;
                            break;
                    }
                });
            }
            //LVF_Stat_arr
            Port.LVF_Stat_arr = "00000000".ToCharArray();
            //Units
            //Pressure
            foreach (ToolStripMenuItem item in tsmiViewD.DropDownItems)
            {
                // Checks the pressure unit item whose Name is "tsmiViewD" plus the saved UnitD
                // string exactly, for example a saved value X selects the item named tsmiViewDX. A
                // saved value matching no item leaves all unchecked.
                if (item.Name == "tsmiViewD" + P2x.Properties.Settings.Default.UnitD)
                {
                    item.Checked = true;
                }
                // Each item gets the shared UnitD_Click handler. Unlike the COM port and language
                // menus, the click logic is not defined inline here.
                item.Click += UnitD_Click;
            }
            // Enum.Parse throws if the saved UnitD string is not a unitD name, which stops this
            // handler before the combo and the other three units are set. The unit must be applied
            // here before ScaleUnits is read on the next lines.
            Port.Parameter.SetScaleUnit(scaleType.D, (unitD)Enum.Parse(typeof(unitD), P2x.Properties.Settings.Default.UnitD));
            // ScaleUnits[scaleType.D] is read as the pressure unit just set, and its enum value is used
            // directly as the combo index. The combo item order must therefore follow the unitD
            // enum order.
            cbChangeUnitD.SelectedIndex = (Int32)Port.Parameter.ScaleUnits[(int)scaleType.D];
            // Processes window messages queued so far before the combo's SelectedIndex is read
            // back and pushed into the parameter set.
            Application.DoEvents();
            // The combo index is stored as a decimal string, for example index 2 becomes "2",
            // under the parameter name "UnitD". The SelectedIndex set just above therefore flows
            // from the saved setting into the parameter set.
            Port.Parameter.SetValue("UnitD", Convert.ToString(cbChangeUnitD.SelectedIndex));
            // GetIndex resolves the same "UnitD" name used on the previous line, so SetDoubleValue
            // runs on the entry whose value was just set. It must come after SetValue.
            Port.Parameter.SetDoubleValue(Port.Parameter.GetIndex("UnitD"));
            //Volumenflow
            foreach (ToolStripMenuItem item in tsmiViewVS.DropDownItems)
            {
                // Volume-flow unit menu, same pattern as pressure: the item named "tsmiViewVS"
                // plus the saved UnitVS string starts checked, and every item gets UnitVS_Click.
                if (item.Name == "tsmiViewVS" + P2x.Properties.Settings.Default.UnitVS)
                {
                    item.Checked = true;
                }
                item.Click += UnitVS_Click;
            }
            // Only the scale unit is applied for scaleType.VS. Unlike the pressure unit, no combo
            // index or parameter value is set from it here. A saved string that is not a unitVS
            // name throws.
            Port.Parameter.SetScaleUnit(scaleType.VS, (unitVS)Enum.Parse(typeof(unitVS), P2x.Properties.Settings.Default.UnitVS));
            //Massflow
            foreach (ToolStripMenuItem item in tsmiViewMF.DropDownItems)
            {
                // Mass-flow unit menu, following the same name-matching rule with the saved UnitMF
                // string and the UnitMF_Click handler.
                if (item.Name == "tsmiViewMF" + P2x.Properties.Settings.Default.UnitMF)
                {
                    item.Checked = true;
                }
                item.Click += UnitMF_Click;
            }
            // Applies the saved mass-flow unit to scaleType.MF. Enum.Parse throws on a string that
            // is not a unitMF name, skipping the remaining steps.
            Port.Parameter.SetScaleUnit(scaleType.MF, (unitMF)Enum.Parse(typeof(unitMF), P2x.Properties.Settings.Default.UnitMF));
            //StrömungsGeschw.
            foreach (ToolStripMenuItem item in tsmiViewSG.DropDownItems)
            {
                // Flow-rate unit menu, matching "tsmiViewSG" plus the saved UnitSG string and
                // wiring UnitSG_Click to each item.
                if (item.Name == "tsmiViewSG" + P2x.Properties.Settings.Default.UnitSG)
                {
                    item.Checked = true;
                }
                item.Click += UnitSG_Click;
            }
            // The last of the four scale units is set here, so every unit is in place before
            // RefreshObjects runs on the next line.
            Port.Parameter.SetScaleUnit(scaleType.SG, (unitSG)Enum.Parse(typeof(unitSG), P2x.Properties.Settings.Default.UnitSG));
            //RefreshObjects
            RefreshObjects(this);
            // Runs after RefreshObjects and gives the parameter named "OVP" (not OVP_Intern) an
            // empty string as its value.
            Port.Parameter.SetValue("OVP", "");
            // Called with false once the parameters, units and culture above are set. Its own
            // effect depends on code outside this handler.
            ReSet_LVF(false);
            switch (Language.CurrentLang)
            {
                case LangType.E:
                    Lang.SelectedIndex = 0;
                    break;
                case LangType.D:
                    Lang.SelectedIndex = 1;
                    break;
                case LangType.I:
                    Lang.SelectedIndex = 2;
                    break;
                case LangType.F:
                    Lang.SelectedIndex = 3;
                    break;
            }
            // Final step of load: the send button's background is set to transparent after every
            // earlier step, including the combo updates above, has run.
            bSend.BackColor = Color.Transparent;
        }
        #endregion
    }
}

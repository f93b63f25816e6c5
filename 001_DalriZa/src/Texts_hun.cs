/*
 * Maps string keys to fixed Hungarian texts (field descriptions, menu and dialog captions, and
 * export, chart and update messages) through one static method that needs no instance or setup and
 * keeps no state between calls. A call runs the key through a single switch of literal cases. On a
 * match the text is either stored in a local and returned at the end, or returned straight from
 * its case. Any key without a case yields null. Related keys, such as the numbered variants of one
 * description, are spread through the switch rather than grouped, so a key must be found by its
 * exact text, not by its position.
 */
using System.Windows.Forms;

namespace DalriZa
{
    //! Class containing the hungarian texts
    /*!
       Class containing the hungarian texts
       */
    public class Texts_hun
    {
        // get text from dictionary
        public static string getText(string nazwa)
        {
            
    // a starts empty, but every path that reaches the final return overwrites it: a matched case
    // assigns its text, and default assigns null, so the empty string itself is never returned.
    string a = "";
     // The switch compares the key by exact, case-sensitive ordinal equality, so
     // "settingsradioOpenPath" matches its case but "settingsRadioOpenPath" does not and gets
     // null. A null key matches no case and falls to default. The order of cases has no effect on
     // the result. C# rejects two identical case labels at compile time, so a new entry must use a
     // key not already present.
     switch(nazwa) {
        // Reason keys are "RSNdescription" plus a two-character code. Codes 01 to 08 share one
        // leading phrase, 31 to 41 share another, and 60 stands alone. Letter codes V1 to V3 and
        // S0 to S8 form two further sets. Codes 03, 05, 06 and 08 appear further down, so a code
        // missing here may still have a case later.
        case "RSNdescription07": a = "A pénztári befizetés: borravaló"; break;
        // RCVdescription, TRAdescription and PNUdescription return the same leading text and
        // differ only in their parenthesised endings. Each is its own case, so wording shared by
        // the three has to be edited in all three places.
        case "RCVdescription": a = "Kétvállalkozós pénztárgépeknél használt mező (áthozat)"; break;
        case "EDAdescription": a = "Egyéb dokumentumon szereplő adat"; break;
        case "RSNdescription01": a = "A pénztári befizetés: váltópénz bevitel"; break;
        case "RSNdescription02": a = "A pénztári befizetés: pénztáros pénzfelvétel"; break;
        case "RSNdescription04": a = "A pénztári befizetés: sorsjegy eladás"; break;
        case "RSNdescription32": a = "Kifizetés: pénztáros levétel"; break;
        case "RSNdescription33": a = "Kifizetés: utalvány kivét"; break;
        case "RSNdescription35": a = "Kifizetés: bérkifizetés"; break;
        case "RSNdescription38": a = "Kifizetés: egyéb rezsi"; break;
        case "RSNdescription39": a = "Kifizetés: áruvásárlás"; break;
        case "RSNdescription40": a = "Kifizetés: záróösszeg levétel"; break;
        case "RSNdescription41": a = "Kifizetés: egyéb kifizetés"; break;
        case "RSNdescription60": a = "Fizetőeszköz csere"; break;
        case "RSNdescriptionV1": a = "A visszáruzás oka: hibás áru"; break;
        case "RSNdescriptionV2": a = "A visszáruzás oka: ügyfél elállása a vásárlástól"; break;
        case "RSNdescriptionV3": a = "A visszáruzás oka: egyéb"; break;
        // From here, most keys are a three-letter code followed by "description" with no suffix.
        // The key must match that form exactly: "NSZdescription" returns a text, while "NSZ" or
        // "nszdescription" yields null.
        case "NSZdescription": a = "A bizonylat száma"; break;
        case "IIDdescription": a = "Számla szám"; break;
        case "ITLdescription": a = "A bizonylaton szereplő összes tételre vonatkozóan"; break;
        case "RNDdescription": a = "A bizonylaton szereplő kerekítés összege"; break;
        case "TRAdescription": a = "Kétvállalkozós pénztárgépeknél használt mező (átvitel)"; break;
        case "PNUdescription": a = "Kétvállalkozós pénztárgépeknél használt mező (iker bizonylat száma)"; break;
        case "VEDdescription": a = "Termék beszerzőjének, szolgáltatás igénybevevőjének adatai"; break;
        case "SUMdescription": a = "A bizonylaton szereplő tételsorok összege"; break;
        // The word QUAMEMEX is written literally in many texts, among them CTS, SFL, STA, the DT,
        // DF and DM groups, and several EVT keys. Nothing shares it between cases, so changing
        // that word means editing every case that contains it.
        case "CTSdescription": a = "Időbélyeg, a bizonylat zárásának pontos ideje az QUAMEMEX órája szerint"; break;
        case "NAdescription": a = "A tétel bizonylaton szereplő megnevezése"; break;
        case "PNdescription": a = "A tételhez tartozó cikkszám"; break;
        case "UNdescription": a = "A tétel bizonylaton szereplő egységára forintban"; break;
        case "QYdescription": a = "A tételnél a bizonylaton szereplő mennyiség"; break;
        case "IUdescription": a = "A tételnél a bizonylaton szereplő mennyiségi egység"; break;
        // TYdescription ends with a colon and serves as a heading. The numbered keys
        // TYdescription1 to TYdescription14 hold the individual item kinds. The number is part of
        // the key text: "TYdescription7" returns "Felár", while "TYdescription15" or
        // "TYdescription0" has no case and yields null.
        case "TYdescription": a = "Az adott tétel jellege:"; break;
        case "TYdescription1": a = "Értékesítés"; break;
        case "VCdescription": a = "A tételnél a bizonylaton feltüntetett forgalmi gyűjtő jele"; break;
        // SSTdescription1 returns only a parenthesised state. SSTdescription0, SSTdescription2 and
        // the heading SSTdescription appear further down. Keys with any other digit have no case.
        case "SSTdescription1": a = "(Blokkolt állapot)"; break;
        case "EPNdescription": a = "Az egészségpénztár neve"; break;



        // The text is framed by vertical bars with spaces inside. Every character, padding
        // included, is returned verbatim, so rewording it changes the length of the returned line
        // unless the padding is adjusted to match.
        case "printoutInterrupted": a = "|     !!!Megszakított jelentés!!!      |"; break;
        // The trailing space is part of the returned value. Like several other texts here, this
        // one keeps its leading or trailing spaces exactly, so anything appended by a caller
        // follows that space.
        case "dataReadCorrectly": a = "Adatok olvasása rendben "; break;
        // The currency text has a space on both sides. For example, a caller building 1200 +
        // getText("defaultCurrency") gets "1200 Ft " with the space before "Ft" coming from this
        // text.
        case "defaultCurrency": a = " Ft "; break;
        case "EITdescription": a = "Egyéb dokumentum típusa"; break;
        case "EILdescription": a = " Egyéb dokumentum típus leírás"; break;
        case "ENMdescription": a = "Egyéb dokumentumon szereplő adat megnevezése"; break;
        case "EVLdescription": a = "Egyéb dokumentumon szereplő adat értéke"; break;
        // PMSdescription and ORNdescription, the latter further down, are separate keys with
        // different wording, although both describe a document number.
        case "PMSdescription": a = "Pénzmozgás bizonylat sorszáma"; break;
        case "RSNdescription03": a = "A pénztári befizetés: díjbeszedés"; break;
        case "RSNdescription05": a = "A pénztári befizetés: előleg"; break;
        case "RSNdescription06": a = "A pénztári befizetés: pénzhiány"; break;
        case "RSNdescription08": a = "A pénztári befizetés: egyéb befizetés"; break;
        // RSNdescription31 sits apart from 32 to 41, which appear above. All eleven payout keys 31
        // to 41 exist, but only through cases scattered across two places.
        case "RSNdescription31": a = "Kifizetés: fölözés"; break;
        case "RSNdescription34": a = "Kifizetés: ajándékkártya kivét"; break;
        case "RSNdescription36": a = "Kifizetés: munkabér előleg"; break;
        case "RSNdescription37": a = "Kifizetés: postaköltség"; break;
        // The S-series keys run S1 to S8 and then S0. S1 to S8 end with a space that is returned
        // as part of the text, while S0 does not.
        case "RSNdescriptionS1": a = "Sztornó: ügyfél elállása "; break;
        case "RSNdescriptionS2": a = "Sztornó: kezelői hiba: téves bevitel "; break;
        case "RSNdescriptionS3": a = "Sztornó: kezelői hiba: téves fizetőeszköz bevitel "; break;
        case "RSNdescriptionS4": a = "Sztornó: kezelői hiba: termék nincs készleten "; break;
        case "RSNdescriptionS5": a = "Sztornó: technikai: téves bizonylattípus kibocsátása "; break;
        case "RSNdescriptionS6": a = "Sztornó: technikai: sikertelen fizetőeszköz használat "; break;
        case "RSNdescriptionS7": a = "Sztornó: technikai: téves ügyfél adat/hibás bevitel "; break;
        case "RSNdescriptionS8": a = "Sztornó: technikai: próbavásárlás "; break;
        case "RSNdescriptionS0": a = "Sztornó: egyéb"; break;
        case "PBAdescription": a = "A bizonylathoz kapcsolódó visszajáró összege egész forintban"; break;
        case "PRDdescription": a = "Kerekítési különbözet összege forintban"; break;
        case "NYLdescription": a = "Egyedi vevő azonosító"; break;
        // TYdescription2 to TYdescription10 continue the numbered set that starts with
        // TYdescription1 above. TYdescription11 to TYdescription14 are further down, in the block
        // after the date-filter texts.
        case "TYdescription2": a = "Értékesítés sztornó"; break;
        case "TYdescription3": a = "Engedmény"; break;
        case "TYdescription4": a = "Engedmény sztornó"; break;
        case "TYdescription5": a = "Nem üzletpolitikai kedvezmény"; break;
        case "TYdescription6": a = "Nem üzletpolitikai kedvezmény sztornó"; break;
        case "TYdescription7": a = "Felár"; break;
        case "TYdescription8": a = "Felár sztornó"; break;
        case "TYdescription9": a = "Göngyöleg visszaváltás"; break;
        case "TYdescription10": a = "Göngyöleg visszaváltás sztornó"; break;
        case "SUdescription": a = "A tételnél a bizonylaton szereplő összérték forintban"; break;
        case "RMdescription": a = "A tételsorra vonatkozó megjegyzés mező"; break;
        // The means-of-payment keys FE1, FE2, FE3, FEE, FEV, FEN and FES are scattered rather than
        // grouped, and each is looked up only by its own exact key.
        case "FE2description": a = "Bankkártya fiókegyenleg módosulása egész forintban"; break;
        case "FEEdescription": a = "Egészségpénztári fiókegyenleg módosulása forintban, csak egyszerűsített számla esetén"; break;
        case "ASZdescription": a = "Adószám"; break;
        // SSTdescription is the heading for the state keys. SSTdescription0 and SSTdescription2
        // follow directly, and SSTdescription1 sits much earlier in the switch.
        case "SSTdescription": a = "Pénztárgép státusz"; break;
        case "SSTdescription0": a = "(működik és nincs blokkolva)"; break;
        case "SSTdescription2": a = "(hibás)"; break;
        case "SFLdescription": a = "Az QUAMEMEX-ben működő adattárolón lévő szabad tároló kapacitás (Kbyte)"; break;
        case "SSGdescription": a = "Hálózaton mért térerő"; break;
        case "SACdescription": a = "Akkumulátor töltöttség (%)"; break;
        case "SMTdescription": a = "GSM hálózatból kiolvasott pontos idő"; break;
        case "SCCdescription": a = "Pénztárgépben az utolsó STA rekord küldése óta jelentkezett hibák belső kódjainak listája"; break;
        case "RSRdescription": a = "Bejegyzés sorszám"; break;
        case "DTSdescription": a = "Időbélyeg"; break;
        case "APNdescription": a = "Pénztárgép AP száma"; break;
        case "TSZdescription": a = "Üzemeltető törzsszáma"; break;
        case "LFNdescription": a = "Naplófájl sorszáma"; break;
        case "THTdescription": a = "Az üzemeltető törzsszáma"; break;
        case "HSHdescription": a = "Ellenőrző kód"; break;
        case "EVCdescription": a = "Esemény kódja"; break;
        case "EVDdescription": a = "Esemény leíró adata"; break;
        case "BSRdescription": a = "Bizonylat számláló értéke"; break;
        case "DNOdescription": a = "A megnyitott adóügyi nap sorszáma"; break;
        // DRCdescription and CROdescription return the same text but are independent cases, so
        // editing one leaves the other unchanged.
        case "DRCdescription": a = "Nyitó pénzkészlet adatai"; break;
        case "CPYdescription": a = "A bizonylat példányszáma"; break;
        case "NAVdescription": a = "A bizonylaton szereplő NAV ellenőrző kód"; break;
        case "ZQQdescription": a = "A nyomtatott adatok eltárolása"; break;
        case "CNCdescription": a = "Bizonylat megszakítása esetén a megszakítás tényének jelzése"; break;
        case "FE1description": a = "Forint készpénz forintban"; break;
        case "FEVdescription": a = "A valutában befizetett összeg adatai"; break;
        case "CAMdescription": a = "A valuta összege"; break;
        case "CTYdescription": a = "A valuta neme"; break;
        case "CRAdescription": a = "A valuta egy egységének forintban kifejezett"; break;
        case "CFTdescription": a = "A valuta összegének értéke egész forintban"; break;
        case "FE3description": a = "Nyitó készlet egyéb fizetőeszköz tekintetében"; break;
        case "FENdescription": a = "Fizetőeszköz neve:"; break;
        case "FESdescription": a = "Nyitó pénzkészlet a fizetőeszköz tekintetében, forintban"; break;
        case "ODSdescription": a = "A legutóbbi bekapcsolás óta a modem által küldött bájtok száma"; break;
        case "ODRdescription": a = "A legutóbbi bekapcsolás óta a modem által fogadott bájtok számát"; break;
        // ODFdescription and OSFdescription return identical text from separate cases. A change
        // meant for both must be made in both.
        case "ODFdescription": a = "A legutóbbi bekapcsolás óta az SSL adatcsatorna felépítésére tett sikertelen kísérletek száma"; break;
        case "OSFdescription": a = "A legutóbbi bekapcsolás óta az SSL adatcsatorna felépítésére tett sikertelen kísérletek száma"; break;
        case "NETdescription": a = "A legutóbbi bejelentkezés során használt átviteli technológia: "; break;
        case "PRVdescription": a = "A legutóbbi bejelentkezés során használt infrastruktúrát biztosító fizikai mobilszolgáltató:"; break;
        // The text contains typographic quotation marks around N and E. These are ordinary
        // characters in the literal and are returned as written, with no formatting applied here.
        case "OCCdescription": a = "QUAMEMEX belső mérőszámai, ahol „N” a belső mérőszám azonosítóját, „E” a mért paraméter értékét jelenti."; break;
        case "WDNdescription": a = "Fogyasztásösszesítő egyedi azonosítója"; break;
        case "DTYdescription": a = "QUAMEMEX gyártói típusnév"; break;
        case "AEEdescription": a = "QUAMEMEX hardver verzió"; break;
        case "DFWdescription": a = "QUAMEMEX szoftver verzió"; break;
        // The SHA256 mention is only descriptive text. No hashing or other computation takes place
        // in this method.
        case "DFHdescription": a = "QUAMEMEX-ben futó szoftver SHA256 algoritmussal kiszámított ellenőrző kódja"; break;
        case "DFTdescription": a = "Az QUAMEMEX-ben futó szoftver legutóbbi frissítésének időpontja."; break;
        case "DMTdescription": a = "Az QUAMEMEX-ben lévő modem kiolvasott típus megnevezése"; break;
        case "DMFdescription": a = "Az QUAMEMEX-ben lévő modem kiolvasott szoftver-verziója."; break;
        case "DMEdescription": a = "Az QUAMEMEX-ben lévő modem kiolvasott IMEI száma."; break;
        case "DMSdescription": a = "Az QUAMEMEX-ben lévő SIM kiolvasott IMSI száma."; break;
        case "AKNdescription": a = " Akkumulátor gyári száma "; break;
        case "NAMdescription": a = "Üzemeltető neve"; break;
        case "IRSdescription": a = "Üzemeltető székhely irányítószám"; break;
        case "TELdescription": a = "Üzemeltető székhely település"; break;
        case "KZTdescription": a = "Üzemeltető székhely közterület neve"; break;
        case "KZJdescription": a = "Üzemeltető székhely közterület jellege"; break;
        case "HSZdescription": a = "Üzemeltető székhely házszám"; break;
        case "VATdescription": a = "Aktuális ÁFA-tábla"; break;
        case "GSMdescription": a = "A legutóbb használt cella egyedi azonosítója"; break;
        case "TNAdescription": a = "Pénztárgép telephely (üzlet) elnevezése"; break;
        case "TZCdescription": a = "Pénztárgép telephely irányítószám"; break;
        case "TCYdescription": a = "Pénztárgép telephely település"; break;
        case "TKNdescription": a = "Pénztárgép telephely közterület neve"; break;
        case "TKJdescription": a = "Pénztárgép telephely közterület jellege"; break;
        case "THHdescription": a = "Pénztárgép telephely házszám"; break;
        case "DPHdescription": a = "A pénztárgép hardver gyártói típusmegjelölése"; break;
        case "DPVdescription": a = "A pénztárgép hardver verziója"; break;
        case "DPFdescription": a = "A pénztárgépben futó szoftver verziószáma"; break;
        case "DPSdescription": a = "A pénztárgépben futó szoftver  ellenőrző kódja"; break;
        case "VCCdescription": a = "Legutóbb használt üzembe helyezési kód"; break;
        case "MISdescription": a = "A legutóbbi beavatkozást végző műszerész igazolványának száma"; break;
        case "COMdescription": a = "A pénztárgép által használt kommunikációs protokoll verziószáma"; break;
        case "XMVdescription": a = "A legfrissebb séma verziószáma, aminek a pénztárgép által képzett naplóállományok megfelelnek."; break;
        case "ORNdescription": a = "Bizonylatszám"; break;
        case "EPAdescription": a = "Az egészségpénztár címe"; break;
        case "EPCdescription": a = "Az egészségpénztár kódja"; break;
        case "ERNdescription": a = "A vevő tagszáma (egészségpénztári azonosítószáma)"; break;
        case "ECNdescription": a = "Az egészségkártya száma"; break;
        case "FCNdescription": a = "Üzemanyagkártya száma"; break;
        case "CIDdescription": a = "Engedélyezési azonosítószám"; break;
        case "FRNdescription": a = "A rendszám"; break;
        case "SUVdescription": a = "Bizonylat összesen valutában"; break;
        case "ZSZdescription": a = "A zárás sorszáma"; break;
        case "GYFdescription": a = "Napi forgalom forgalmi gyűjtők szerinti összesítése"; break;
        case "GYJdescription": a = "Forgalmi gyűjtő jele"; break;
        case "NSFdescription": a = "A napi forgalom összesen, bruttó összegben"; break;
        case "NSHdescription": a = "A napi felár összesen, bruttó összegben"; break;
        case "NSSdescription": a = "A napi sztornó összesen, bruttó összegben"; break;
        case "NSYdescription": a = "A napi engedmény összesen, bruttó összegben"; break;
        case "NSVdescription": a = "A napi visszáru összesen, bruttó összegben"; break;
        case "NDBdescription": a = "A napi nyugták és egyszerűsített számlák száma összesen"; break;
        case "NNSdescription": a = "Napi nyugták száma"; break;
        case "NESdescription": a = "Napi egyszerűsített számlák száma"; break;
        case "NPBdescription": a = "Napi pénzmozgás bizonylatok száma"; break;
        case "NIRdescription": a = "Napi megszakítások száma"; break;
        case "NSTdescription": a = "A napi sztornó bizonylatok száma összesen"; break;
        case "STSdescription": a = "Napi sztornó bizonylatok összértéke összesen"; break;
        case "SGYdescription": a = "Napi sztornó bizonylatok forgalmi gyűjtőnként"; break;
        case "NSWdescription": a = "A napi visszáru bizonylatok száma összesen, ide nem értve a göngyölegjegyeket"; break;
        case "VSSdescription": a = "Napi visszáru bizonylatok értéke összesen, egész forintban"; break;
        case "VGYdescription": a = "Napi visszáru bizonylatok értéke forgalmi gyűjtőnként"; break;
        case "GGYdescription": a = "Napi göngyöleg visszaváltás értéke forgalmi gyűjtőnként"; break;
        case "GYEdescription": a = "Napi göngyöleg visszaváltás értéke az adott gyűjtőben"; break;
        case "NSGdescription": a = "A göngyölített forgalom"; break;
        // CROdescription repeats the text of DRCdescription above, as a separate case.
        case "CROdescription": a = "Nyitó pénzkészlet adatai"; break;
        case "SELdescription": a = "Értékesítéshez, sztornó - és visszáruhoz kapcsolódó be - és kifizetések egyenlege fizetőeszközönként"; break;
        case "CIOdescription": a = "Nem értékesítéshez kötődő pénztári ki- és befizetések napi egyenlege fizetőeszközönként"; break;
        case "CUSdescription": a = "Aktuális fióktartalom fizetőeszközönként"; break;
        case "IRNdescription": a = "Napi nyugtamegszakítások száma"; break;
        case "IRVdescription": a = "Napi megszakított nyugták összértéke"; break;
        case "NSDdescription": a = "Napi tételsztornó száma"; break;
        case "NSEdescription": a = "Napi tételsztornó összértéke"; break;
        case "TIPdescription": a = "Napi összes borravaló"; break;
        case "INEdescription": a = "Egyes speciális értékesítések napi összege"; break;
        case "INSdescription": a = "Egyes speciális értékesítések napi sztornó összege"; break;
        case "INVdescription": a = "Számlával kísért értékesítés napi visszáru összege"; break;
        case "GSAdescription": a = "Pénztárgép földrajzi szélessége"; break;
        case "GSBdescription": a = "Pénztárgép földrajzi hosszúsága"; break;
        case "GSHdescription": a = "Pénztárgép tengerszint feletti magassága méterben"; break;
        case "SBSdescription": a = "A sztornó bizonylat száma"; break;
        case "SBNdescription": a = "A sztornózott nyugta, egyszerűsített számla vagy visszáru bizonylat egyedi azonosítója"; break;
        // OLD, NEW, CHT and CAS describe one clock-adjustment record. NEWdescription is padded
        // with spaces on both sides, which are returned as part of the text.
        case "OLDdescription": a = "Azaz idő, amikor az átállítás régi idő szerint bekövetkezik"; break;
        case "NEWdescription": a = " Beállított új idő "; break;
        case "CHTdescription": a = "Ha a rendszer nem diszkréten változtatja az időt, hanem egy időtávon gyorsítja vagy lassítja az időt, akkor az átmenet ideje másodpercben"; break;
        // CASdescription ends with a colon and is the heading. CASdescription1 to CASdescription5
        // give the individual modes, and any other number yields null.
        case "CASdescription": a = "Az időállítás módja:"; break;
        case "CASdescription1": a = "GSM  szinkronizáció"; break;
        case "CASdescription2": a = "Szervizes beavatkozás"; break;
        case "CASdescription3": a = "Üzemeltető által módosítva"; break;
        case "CASdescription4": a = "Számítógép alapú pénztárgépeknél a számítógép órájához szinkronizálva"; break;
        case "CASdescription5": a = "Egyéb automatikus szinkronizáció"; break;
        case "VBSdescription": a = "A visszáru bizonylat száma"; break;
        // The backslash-escaped quotes are literal quotation marks in the returned text, so the
        // value contains "GJ" surrounded by real double quotes.
        case "VDBdescription": a = "A visszáruzott nyugta vagy egyszerűsített számla sorszáma, a göngyölegjegy esetén \"GJ\""; break;
        case "POSdescription": a = "Pozíció (POS): Követelmény"; break;
        case "CONdescription": a = "Napnyitás bizonylat"; break;
        case "EDNdescription": a = "Egyéb jelentés / dokumentum"; break;
        case "ESNdescription": a = "Egyszerűsített számla"; break;
        case "EVTdescription": a = "Egyéb esemény"; break;
        // Event keys are "EVT" plus an event code plus "description". For EVTRST and EVTBLS the
        // variant digit comes before "description", so the key is "EVTRST1description", not
        // "EVTRSTdescription1".
        case "EVTLCLdescription": a = "Naplóállomány zárása"; break;
        case "EVTCRIdescription": a = "Pénztárgép bekapcsolása"; break;
        case "EVTCROdescription": a = "Pénztárgép kikapcsolása"; break;
        case "EVTPOFdescription": a = "Az QUAMEMEX a saját akkumulátoráról kezd működni"; break;
        case "EVTPINdescription": a = "Az QUAMEMEX külső áramforrásról folytatja a működését"; break;
        case "EVTBDNdescription": a = "Az QUAMEMEX saját áramforrása lemerül"; break;
        case "EVTRST1description": a = "Az QUAMEMEX a saját áramforrás lemerülése után újra működni kezd"; break;
        case "EVTRST2description": a = "QUAMEMEX működés közben újraindul"; break;
        case "EVTBLS1description": a = "A pénztárgépen észlelt hiba miatt a pénztárgép blokkolt állapotba került"; break;
        // EVTBLS2description begins with a space and holds only a parenthesised clause. On its own
        // it reads as a continuation of EVTBLS1description rather than a full sentence.
        case "EVTBLS2description": a = " (a NAV adott utasítást)"; break;
        case "EVTBLFdescription": a = "A pénztárgép hiba miatt történt blokkolt állapotának vége"; break;
        case "EVTTRIdescription": a = "Pénztárgép gyakorló üzemmód kezdete"; break;
        case "EVTMGOdescription": a = "Üzenet küldése a NAV részére"; break;
        case "EVTMGIdescription": a = "Üzenet fogadása a NAV-tól"; break;
        case "EVTEURdescription": a = "Euró üzemmód beállítása"; break;
        case "EVTSTBdescription": a = "Szüneteltetés megkezdése"; break;
        case "EVTSTFdescription": a = "Szüneteltetés befejezése"; break;
        case "EVTSCBdescription": a = "Pénztárgép átadása a szerviznek"; break;
        case "EVTSCFdescription": a = "Pénztárgép visszavétele a szerviztől"; break;
        case "EVTYCHdescription": a = "Felülvizsgálat elvégzése"; break;
        case "EVTWDOdescription": a = "Fogyasztásösszesítő bizonylat megnyitása"; break;
        case "EVTWGCdescription": a = "Fogyasztásösszesítő bizonylat lezárása"; break;
        case "EVTPRNdescription": a = "NAV szerverről érkezett üzenet nyomtatása sikeres"; break;
        case "FSNdescription": a = "A fogyasztásösszesítő bizonylatra vonatkozó bejegyzés"; break;
        case "INFdescription": a = "Információ bejegyzés"; break;
        case "IVNdescription": a = "Egyes speciális értékesítések bizonylata, illetve ennek sztornó és visszáru bizonylata "; break;
        case "NFNdescription": a = "Napi forgalmi jelentés"; break;
        case "NYNdescription": a = "Nyugta"; break;
        case "OPRdescription": a = "Pénztárgép forgalmazási mérőszámok"; break;
        case "PJNdescription": a = "Pénztárjelentés"; break;
        case "PMNdescription": a = "Pénzmozgás bizonylat"; break;
        case "STAdescription": a = "QUAMEMEX státusz"; break;
        case "SZNdescription": a = "Sztornó bizonylat"; break;
        case "TUDdescription": a = "Óraállítás"; break;
        case "VBNdescription": a = "Visszáru bizonylat"; break;
        // aboutInfotext and title differ only in their last word, yet each is a separate case.
        case "aboutInfotext": a = "QUAMEMEX Log olvasó/tesztelő"; break;

        case "title" : a = "QUAMEMEX Log olvasó"; break;
        //menu
        case "fileMenu" : a = "&Fájl"; break;
        // In Windows Forms menu and button text, an ampersand marks the following letter as the
        // access key. So "&Tallózás" shows T as the access key, and the ampersand itself is not
        // displayed on such controls.
        case "choosePath" : a = "&Tallózás"; break;   
        case "settings" : a = "&Beállítások"; break; 
        case "exitMenu"  : a = "&Kilépés"; break; 
        case "aboutMenu" : a = "&Névjegy..."; break;  
        //open
        case "chooseFolderWithXML" : a = "Válasszon Log file (xml) mappát…"; break;

        //button
        case "setFilterButton" : a = "Szűrő"; break;
        
        //dialog boxes //type of messages
        case "error" : a = "Hiba"; break;
        // info sits between error and question as a one-word caption. These three keys are plain
        // words with no ampersand.
        case "info" : a = "Információ"; break;
        case "question": a = "Kérdés"; break;


        ///settings
        case "settingsOK" : a = "&OK"; break;
        // Unlike settingsOK just above, this text carries no ampersand, so no access-key letter is
        // marked in it.
        case "settingsCancel" : a = "Mégse"; break;
        case "settingsColors" : a = "Szinek"; break;
        case "settingslabelTagName" : a = "Címke név"; break;
        case "settingsResetButton" : a = "Visszaállítás"; break;

        case "settingsOpening" : a = "Megnyitás"; break;
        case "settingsRadioDontOpenAuto" : a = "Ne nyissa meg automatikusan"; break;
        case "settingsRadioOpenLastPath" : a = "Utolsó elérési út megnyitása"; break;
        case "settingsradioOpenPath" : a = "Elérési út megnyitás…"; break;
        case "settingsImportExport" : a = "Import/Export beállítások"; break;
        
        case "settingsbuttonImport" : a = "Import"; break;
        case "settingsbuttonExport" : a = "Export"; break;
        
        case "openSetingsFileTitle" : a = "Beállítások megnyitása"; break;
        case "saveSettingsFileTitle" : a = "Beállítások mentése"; break;

        // A successful restore and a successful save use two separate keys with their own texts.
        case "settingsRestored" : a = "Beállítások helyreállítása siikeres"; break;
        case "settingsSaved" : a = "Beállítások mentése sikeres"; break;    

        
        case "settingsLanguage" : a = "Nyelv"; break;
        case "settingsActiveLanguageLabel" : a = "Aktív nyelv"; break;
        // The language names come from this Hungarian table, so the entries for English and
        // Hungarian are both returned in Hungarian.
        case "settingsLanguageEnglish" : a = "Angol"; break;
        case "settingsLanguageHungarian" : a = "Magyar"; break;

        case "choosePathError" : a = "Válasszon elérési útvonalat!"; break;
        case "pathDoesntExistError" : a = "A kiválasztott útvonal nem létezik!"; break;
        // The same word "Szűrő" is returned by setFilterButton, filterWindowTitle, groupFilter and
        // readFilter. These are four separate cases that must be edited one by one.
        case "filterWindowTitle" : a = "Szűrő"; break;
         //filter
        case "filterWindowColumnTagName" : a = "Név"; break;
        case "filterWindowColumnShow" : a = "Mutat"; break;
        case "filterSetForAll" : a = "Alkalmaz mindre"; break;

        ///search
        case "searchForTitle" : a = "Keresés..."; break;
        // inLabelText is the short word shown beside the search field, returned from its own case
        // like every other entry.
        case "inLabelText" : a = "Be"; break;

        case "buttonPreviousText" : a = "&Előző"; break;
        case "buttonNextText" : a = "&Következő"; break;


        //search errors
        case "enterTextError" : a = "Írja be a szöveget!"; break;
        case "textNotFound" : a = "A megadott szöveg nem található!"; break;
        //printTextBox
        case "printButton" : a = "&Nyomtat"; break;

        //readLogFiles.cs
        case "incorrectVersionError" : a = "Inkorrekt verzió (nem 6)"; break;
        //timeFilter
        case "timeFilterLabel" : a = "Dátum szűrő"; break;
        // The from/to labels "Tól" and "Ig" here are repeated by filterPeriodLabelFrom and
        // filterPeriodLabelTo further down, as separate cases.
        case "timeFilterFromLabel" : a = "Tól"; break;
        case "timeFilterToLabel" : a = "Ig"; break;

        case "incorrectDates" : a = "Inkorrekt dátumok!"; break;

        //filter
        case "clearDataButton" : a = "Adatok törlése"; break;
        // TYdescription11 starts with a space, while TYdescription12 to TYdescription14 do not.
        // The space is part of the returned value.
        case "TYdescription11": a = " visszáruzott tételek"; break;
        case "TYdescription12": a = "visszáruzott tételek sztornója"; break;
        case "TYdescription13": a = "törölt tételek"; break;
        case "TYdescription14": a = "törölt tételek sztornója"; break;

        // menuAnalyze carries an ampersand for its access key, while analyzeWindowTitle, with the
        // same word, does not.
        case  "menuAnalyze" : a = "&Elemzés"; break;
        case  "analyzeWindowTitle" : a = "Elemzés"; break;
        case "groupFilter" : a = "Szűrő"; break;

        case "filterName" : a = "Név tartalmazza:"; break;
        case "filterVatRate" : a = "ÁFA gyűjtő"; break;
        case "filterGroupPeriod" : a = "Időtartam"; break;

        case "filterPeriodAll" : a = "Összes"; break;
        case "filterPeriodDates" : a = "Dátum"; break;
        case "filterPeriodNumbers" : a = "Napnyitás sorszám"; break;

        case "filterPeriodLabelFrom" : a = "Tól"; break;
        case "filterPeriodLabelTo" : a = "Ig"; break;

        case "filterPeriodButtonShow" : a = "&Mutat"; break;
        case "filterPeriodButtonReset" : a = "&Visszaállítás"; break;

        //buttons hints
        case "exportToXLSXHint" : a = "Export xlsx-be"; break;
        // The export hints differ only in the format name written before the "-be" ending.
        case "exportToTXTHint" : a = "Export txt-be"; break;
        case "exportToCSVHint" : a = "Export csv-be"; break;
        case "exportToPDFHint" : a = "Export pdf-be"; break;
        case "exportToHTMLHint" : a = "Export html-be"; break;
        case "printHint" : a = "Nyomtatás"; break;
        case "chartsHint" : a = "Diagram"; break;
        
        case "datesList" : a = "Dátum"; break;
        case "dayNumberList" : a = "Napnyitás száma"; break;

        //articles panel
        case "tabArticles" : a = "Cikkek"; break;
        case "tabPackages" : a = "Göngyölegek"; break;
        case "tabAllArticles" : a = "Összes cikk"; break;
        case "tabAllPackages" : a = "Összes göngyöleg"; break;

        //headers of tab 
        case "tabHeaderText_Name" : a = "Név"; break;
        // This header text starts with a space, unlike its neighbours, and is returned with that
        // space.
        case "tabHeaderText_VatRate" : a = " ÁFA gyűjtő"; break;
        case "tabHeaderText_Quantity" : a = "Mennyiség"; break;
        case "tabHeaderText_Value" : a = "Érték"; break;



        //print view
        case "printViewerTitle" : a = "Nyomtatási kép"; break;
        //print viewer
        case "noPrintoutsAvailable" : a = "Nincs elérhető jelentés"; break;
        

        //datelist right click menu
        case "dayListTitle" : a = "Nap lista"; break;
        case "buttonGoTo" : a = "Ugrás..."; break;

        //export
        case "exportFormTitle" : a = " Export adat";break;
        // The ampersand sits before x, so x and not E is the marked letter. The surrounding spaces
        // are returned too.
        case "exportFormExportButton" : a = " E&xport "; break;

        case "exportType" : a = "Export típusa: "; break;
        case "exportFormChosenDay" : a = "Választott nap"; break;
        case "exportFormSaleDayByDay" : a = "Eladás napról napra"; break;
        case "exportFormTotalSale" : a = "Összes eladás"; break;

        case "exportFormPackagesDayByDay" : a = "Göngyölegek napról napra"; break;
        // An ampersand may stand inside a word as well as at its start. Here it marks the first
        // letter of the second word.
        case "exportFormTotalPackages" : a = "Összes &göngyöleg"; break;



        case "exportFormReceiptLinesInChosenDay" : a = "Nyugta &tételek az adott napon"; break;
        case "exportFormReceiptLinesDayByDay" : a = "&Nyugták napról napra"; break;
        case "exportFormReceiptLinesAltogether" : a = "Nyugta &tételek egyben"; break;

        case "exportFormCommentLabel" : a = "Megjegyzés:"; break;
    

        case "readFilter" : a = "Szűrő"; break;
        case "readFilterName" : a = "Név"; break;
        case "readFilterVatRate" : a = "ÁFA gyűjtő"; break;
        case "readFilterVatRateNotActive" : a = "Nem aktív"; break;
        case "readFilterPeriod" : a = "Időtartam"; break;
        case "readFilterAll" : a = "Összes"; break;
        case "readFilterDates" : a = "Dátumok"; break;
        case "readFilterNumbers" : a = "Szám"; break;

        // The escaped newline splits the message into two lines. The first names a library file,
        // and the second states that export cannot proceed.
        case "excelDllMissing" : a = "Excelw.dll hiányzik\nNem lehet exportálni az adatokat."; break;
        case "pdfDllMissing" : a = "Pdfw.dll hiányzik \nNem lehet exportálni az adatokat."; break;


        // dayStatistics is a plain caption with no ampersand or padding.
        case "dayStatistics" : a = "Napi statisztikák"; break;

        //saving to file
        case "exportErrorsDuringExport" : a = "Hiba fájl írása közben"; break;
        // exportdataSavedSuccessfully and chartFormFileSavedOK return the same sentence from
        // separate cases.
        case "exportdataSavedSuccessfully" : a = "Fájl mentése sikeres"; break;
        case "fileSaveTerminated" : a = "Fájl mentése megszakadt"; break;
        
        case "totalQuantity" : a = "Összes mennyiség"; break;
        case "totalValue" : a = "Összes érték"; break;

        //receipt columns name
        case "receiptDate" : a = "Nyugta dátuma"; break;
        case "receiptTime" : a = "Nyugta ideje"; break;
        case "receiptNumber" : a = "Nyugta száma"; break;
        case  "receiptPrice" : a = "Ár"; break;
        case  "saleType" : a = "Értékesítési módok"; break;
        case  "pluNumber" : a = "PLU"; break;

        //print and pdf wrire    
        case "page" : a = "Oldal"; break;



        //charts
        case "chartMenuDayHourSale" : a = "&Óránkénti eladás adott napon"; break;
        case "chartMenuWholePeriodSale" : a = "Eladás a &teljes időtartamban"; break;
        case "chartMenuDayHourReceipts" : a = "Óránkénti nyugták &mennyisége adott napon"; break;
        case "chartMenuWholePeriodReceipts" : a = "Nyugta mennyisége teljes &időtartamban"; break;
        case "chartMenuDayBestsellers" : a = "&Legnépszerűbb adott napon"; break;
        case "chartMenuWholePeriodBestsellers" : a = "Leg&népszerűbb teljes időtartamban"; break;
        case "chartMenuDayHourArticleHistory" : a = "Cikk eladási történet &adott napon."; break;
        case "chartMenuWholePeriodArticleHistory" : a = "Cikk eladási tö&rténet teljes időtartamban"; break;


        //chart options
        case "chartFormTitle" :  a = "Eladás elemző"; break;
        case "chartFormLabelSelectText" : a = "!!! Ellenőrizze a területet a növeléshez"; break;
        case "chartFormLabelTypeText" : a = "Típus"; break;
        case "chartFormLabelStyleText" : a = "Stílus"; break;
        case "chartFormLabelColorText" : a = "Szín"; break;

        case "chartFormCloseButtonText" : a = "Be&zár"; break;
        case "chartFormSaveToFileButtonText" : a = "&Mentés fájlba"; break;
        case "chartForm3DCheckboxText" : a = " &3D"; break;
        case "chartFormLabelsCheckboxText" : a = "&Címkék"; break;

        case "chartFormNoStyleText" : a = "Nincs"; break;
        case "chartFormColumnType" : a = "Oszlop"; break;
        case "chartFormPointType" : a = "Pont"; break;
        case "chartFormSplineType" : a = "Hullám"; break;
        case "chartFormBarType" : a = "Sáv"; break;
        case "chartFormPieType" : a = "Torta"; break;
        case "chartFormDoughnutType" : a = "Fánk"; break;

        //saving as chart image
        case "chartFormFileExport" : a = "Fájl"; break;

        case "chartFormSaveFileTitle" : a = "Mentés fájlba..."; break;
        case "chartFormFileSavedOK" : a = "Fájl mentése sikeres"; break;

        // The text contains a {0} composite-format placeholder. It is returned unfilled, so the
        // file name appears only if the caller passes the text through string.Format with a value.
        case "chartFileAlreadyExistsDelete" : a = "A fájl {0} már létezik. Felül írja?"; break;
        case "chartErrorsOnFileWrite" : a = "Hiba a fájl mentésekor"; break;
 

        //sale history
        case "articleSaleHistory" : a = "Cikk eladási történet"; break;
        case "articleSaleHistoryDate" : a = "Dátum"; break;
        case "articleSaleHistoryQuantity" : a = "Mennyiség történet"; break;
        case "articleSaleHistoryPrice" : a = "Ár történet"; break;

        case "noArticleError" : a = "Válasszon cikket az eladási vagy teljes eladási fülön "; break;
        case "saleHistoryNoSale" : a = "Nincs eladási történet ehhez a cikkhez"; break;
        // saleHistoryNoSaleIn returns only a grammatical ending, "-ban". It is meaningful only
        // when attached to another word.
        case "saleHistoryNoSaleIn" : a = "-ban"; break;

        //autoupdate
        case "checkForNewVersion" : a = "&Új program verzió automatikus keresése"; break;
        case "checkUpdateMenu" : a = "&Frissítés keresése"; break;
        // Like the other library-missing messages, this text uses a newline to put the consequence
        // on a second line.
        case "ionicDllMissing" : a = "Ionic.zip.dll hiányzik\nFrissítés nem lehetséges."; break;


        // From here several cases return their text directly instead of assigning a and breaking.
        // The caller gets the same string, but these cases leave the method before the final
        // return statement is reached.
        case "errorServerResponseError": return "Szerver nem elérhető!";
        case "infoProgramUpToDate": return "Nem érhető el új frissítés";
        case "questionNewVersionPresent": return "Új program verzió elérhető.\nElindítja a frissítést?";
        // errorFTPConnection and errorDecompressing end with a newline. Anything appended after
        // them therefore starts on its own line.
        case "errorFTPConnection": return "FTP kapcsolódási hiba:\n";
        case "errorDecompressing": return "Kitömörítés hiba:\n";


        // infoProgramReset and the status texts below return directly, like the cases just above.
        case "infoProgramReset": return "A program újraindítása szükséges";
        case "statusDownloadingNewVersion": return "Frissítés letöltése...";
        case "statusNewVersionDownloaded": return "Frissítés letöltve, újraindítás szükséges...";
        case "firewallError": return "A hibát a tűzfal beállítása okozhatja (21. port blokkolva van) \nSzüntesse meg a 21. port blokkolást vagy adja hozzá a programot a tűzfal kivételekhez. ";

        // The text ends with a colon and a space, so it reads as a prefix for a value placed right
        // after it.
        case "infoProgramHasBeenUpdatedNewVersion": return "Program sikeresen frissítve.\nAktuális verziószám: ";
                    
            
//grid header columns
        case "headerTextName": a = "Megnevezés"; break;
        // The grid header texts use assignment and break again, reaching the final return a.
        case "headerTextTime" : a = "Idő"; break;
        case "headerTextDescription": a = "Leírás"; break;
        case "headerTextValue": a = "Érték"; break; 
        
        // PCRdescription belongs with the description keys even though it sits among the grid and
        // chart texts. Its position does not affect lookup.
        case "PCRdescription": a = "A sztornó bizonylathoz kapcsolódó kerekítési különbözet összege forintban"; break;
//charts
        case "chartFormLabelPaletteText" : return("Paletta");
        case "chartFormLineType" : a = "Vonal"; break;
        case "chartFormStackedAreaType" : a = "Terület (vonal)"; break;
        case "chartFormSplineAreaType" : a = "Terület (hullám)"; break;



        // removeFilterButton and buttonRestoreDefaultFilter below are separate from
        // clearDataButton, and each has its own text.
        case "removeFilterButton" : a = "Szűrők törlése"; break;
        
        // LONdescription follows the code-plus-"description" form, although it sits after the
        // interface texts.
        case "LONdescription" : a = "Naplófájl megnyitása"; break;
        case "buttonRestoreDefaultFilter" : a = "Alapértelmezett szűrő"; break;

        // operationHasBeenBroken is a short status text with no ampersand or padding.
        case "operationHasBeenBroken" : a = "Művelet megszakadt"; break;

        // This case returns directly, and its text begins with an asterisk that is part of the
        // value.
        case "inCaseOfDiscountInformation" : return "*  Részösszegre adott kedvezmény vagy felár. Figyelem, göngyölegre fizetendő összeg kedvezményt vagy felárat tartalmaz!";

        // Any key without a case lands here, including null, an empty key and a key with wrong
        // casing. a becomes null, so the caller receives null rather than the key or an empty
        // string, and calling a string member on that result would throw a NullReferenceException.
        default: a = null; break;
     }




// Only cases that assign a and break, plus default, reach this line. The result is therefore
// either an assigned text or null.
return a;

        }
    }
}

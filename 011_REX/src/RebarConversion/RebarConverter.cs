using System.Collections.Generic;
using RebarEntries;

namespace RebarConversion
{
    class RebarConverter
    {
        /// <summary>
        /// Nastavi a vrati hodnotu reinforcing baru
        /// </summary>
        public RebarGroup CreateEntry(butl.RCReinforcingBar pCReinfBar, string Password)
        {
            // je nastaveno?
            if (pCReinfBar == null) return null;

            RebarGroup pCReinf = new RebarGroup();
            
            // nastavim vlastnosti
            pCReinf.LoadFromBar(pCReinfBar, Password);

            return pCReinf;
        }
        /// <summary>
        /// Vraci seznam barů
        /// </summary>
        public System.Collections.Generic.List<RebarGroup> ConvertBars(butl.RCReinforcingBars pCReinfBar, string Password)
        {
            // je nastaveno?
            if (pCReinfBar == null) return null;

            // spoctu
            if (pCReinfBar.Count > 0)
            {
                System.Collections.Generic.List<RebarGroup> pCRCBarDatas = new System.Collections.Generic.List<RebarGroup>();
                // The bar collection is indexed from 1 to Count, not from 0.
                for (int i = 1; i <= pCReinfBar.Count; i++)
                {
                    RebarGroup pCReinf = new RebarGroup();
                    // nastavim vlastnosti
                    pCReinf.LoadFromBar(pCReinfBar[i], Password);
                    // pridam do seznamu
                    pCRCBarDatas.Add(pCReinf);
                }
                // kontrola, zda nenakonci s prazdnym seznamem
                if (pCRCBarDatas.Count > 0)
                {
                    // odeberu se seznamu totozne svazky
                    RemoveDuplicates(ref pCRCBarDatas);
                }
                // An empty collection yields null rather than an empty list, so callers must check
                // both.
                return pCRCBarDatas;
            }
            return null;
        }

        /// <summary>
        /// Vraci seznam barů
        /// prida taky ukazatel na progressbar
        /// </summary>
        public System.Collections.Generic.List<RebarGroup> ConvertBarsWithProgress(butl.RCReinforcingBars pCReinfBar, string Password, Autodesk.REX.Common.IREXProgress progress)
        {
            // je nastaveno?
            if (pCReinfBar == null) return null;

            // spoctu
            if (pCReinfBar.Count > 0)
            {
                System.Collections.Generic.List<RebarGroup> pCRCBarDatas = new System.Collections.Generic.List<RebarGroup>();
                // Indexed from 1 to Count; progress advances one step per bar, so a caller sizing
                // it should use Count.
                for (int i = 1; i <= pCReinfBar.Count; i++)
                {
                    RebarGroup pCReinf = new RebarGroup();
                    // nastavim vlastnosti
                    pCReinf.LoadFromBar(pCReinfBar[i], Password);
                    // pridam do seznamu
                    pCRCBarDatas.Add(pCReinf);
                    // posunu progressbar
                    if (progress != null) progress.Step();
                }
                // kontrola, zda nenakonci s prazdnym seznamem
                if (pCRCBarDatas.Count > 0)
                {
                    // odeberu se seznamu totozne svazky
                    RemoveDuplicates(ref pCRCBarDatas);
                }
                // Duplicates are merged after all bars are loaded, so the progress count matches
                // the input, not the result.
                return pCRCBarDatas;
            }
            return null;
        }


        /// <summary>
        /// Funkce projde seznam uz hotovych a naplnenych barů a najde mezi nimi duplicity. Výstup je předaný list, který funkce upraví - vyhodí duplicity a naplni je svazky
        /// </summary>
        public bool RemoveDuplicates(ref System.Collections.Generic.List<RebarGroup> pCRCBarDatas)
        {
            // smyslem je snizit pocet data radku ReinfBar v DB
            if (pCRCBarDatas.Count > 1)
            {
                // Repeats full scans until one finds no pair; with n groups all equal this takes
                // n-1 passes, each merging one.
                bool changed = true;
                while (changed)
                {
                    // najdu prvky, ktere se shoduji
                    changed = false;
                    // hledam shodu
                    foreach (RebarGroup pCRCBarData1 in pCRCBarDatas)
                    {
                        int index = -1;
                        foreach (RebarGroup pCRCBarData2 in pCRCBarDatas)
                        {
                            index++;
                            // Reference check keeps an entry from matching itself; equality uses
                            // the == operator RebarGroup defines.
                            if(!ReferenceEquals(pCRCBarData1, pCRCBarData2) && pCRCBarData1 == pCRCBarData2)
                            {
                                // presunu svazky
                                foreach (LinkModels.RobotPoint position in pCRCBarData2.Positions) pCRCBarData1.Positions.Add(position);
                                // vyhodim pCRCBarData2
                                pCRCBarDatas.RemoveAt(index);
                                // musim jeste jednou projet seznam, protoze se taknul seznam
                                changed = true;
                                // RemoveAt changes the list during both foreach loops, so they
                                // must be left at once and the scan restarted.
                                break;
                            }
                        }
                        if (changed) break;
                    }
                }
                // True only says the list had two or more entries, not that anything was merged.
                return true;
            }
            return false;
        }
    }
}

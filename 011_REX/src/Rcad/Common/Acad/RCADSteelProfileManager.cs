/*
 * Wraps the host's steel-profile services. SelectProfiles opens the profile definition dialog,
 * GetProfiles reads the defined sections into RCADSteelProfile objects, and
 * CreateSectionDescription builds a section-description entity from a point list and registers it
 * in the Trash under an area. The three interface fields serve only as temporaries: each method
 * fetches the service it needs from rcSys.ObjRcad, uses it and sets the field back to null, so no
 * state carries over between calls. The class draws nothing itself, and DrawEntity returns 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Rcad.Common.Acad
{
    public class RCADSteelProfileManager:RCADAcadEntity
    {
        private DrasaRex.IRbCSProfileCSStorage m_pStorage;
        private DrasaRex.ISelrozoIterator m_pIterator;
        private DrasaRex.IRbcrElEditService m_pService;
        public RCADSteelProfileManager(RCADSystem rcsys):base(rcsys,rcsys.Trash.DefaultAreaName())
        {
        }
        internal override long DrawEntity()
        {
            return 0;
        }
        public void SelectProfiles()
        {
            m_pStorage=rcSys.ObjRcad.GetSteelProfileCSStorage();
            m_pStorage.LaunchDefinitionDialog();
            m_pStorage=null;
        }
        /// <summary>
        /// Reports whether at least one profile style id exists by resetting a profile-style
        /// iterator and checking that IsEnd does not return 1. Any exception from the host calls
        /// counts as no styles, and GetProfiles then returns an empty list.
        /// </summary>
        private bool HasProfileStyles()
        {
            try
            {
                m_pService=rcSys.ObjRcad.GetReinforcementElEditService();
                m_pIterator=m_pService.CreateSteelStyleIdIterator(DrasaRex.ERbcrSteelEntityType.RBCR_SET_PROFILE_STYLE);
                m_pIterator.Reset();
                bool bres=(1!=m_pIterator.IsEnd());
                m_pIterator=null;
                m_pService=null;
                return bres;
            }
            catch
            {
                return false;
            }
        }
        public List<RCADSteelProfile> GetProfiles()
        {
            List<RCADSteelProfile> lres=new List<RCADSteelProfile>();
            // Without profile styles the storage is never read and the list comes back empty.
            if(HasProfileStyles())
            {
                m_pStorage=rcSys.ObjRcad.GetSteelProfileCSStorage();
            
                m_pService=rcSys.ObjRcad.GetReinforcementElEditService();

                DrasaRex.ISelrozoIterator m_pStyleIterator=m_pService.CreateSteelStyleIdIterator(DrasaRex.ERbcrSteelEntityType.RBCR_SET_PROFILE_STYLE);
                m_pStyleIterator.Reset();
                // Only the first material id is read, and every profile in the list gets that same
                // id.
                DrasaRex.ISelrozoIterator m_pMaterialIterator= m_pService.CreateSteelStyleIdIterator(DrasaRex.ERbcrSteelEntityType.RBCR_SET_PROFILE_MATERIAL);
                m_pMaterialIterator.Reset();
                int iMaterial=m_pMaterialIterator.Get();
                // Sections and style ids are paired by position: section i takes the id the style
                // iterator holds after i advances, so both sequences must be in the same order.
                for(int i=0;i<m_pStorage.GetCount();i++)
                {
                    // One item is added per pass, so lres[i] always refers to the profile just
                    // added.
                    lres.Add(new RCADSteelProfile(rcSys));
                    lres[i].Name=m_pStorage.GetSection(i); 
                    lres[i].IdProfile=m_pStyleIterator.Get();
                    m_pStyleIterator.Next();
                    lres[i].IdMaterial=iMaterial;
                }
                m_pMaterialIterator=null;
                m_pStyleIterator=null;
                m_pService=null;
                m_pStorage=null;
            }
            return lres;
        }
        /// <summary>
        /// Creates the entity and returns its id, or 0 when Create returns 0, in which case nothing
        /// is set or registered. All points but the last become RBCR_ATT_POINT entries and the last
        /// becomes the tablet point: with four points, entries 0 to 2 take points 0 to 2 and point
        /// 3 goes to the tablet. An empty array makes pts[pts.Count-1] throw
        /// IndexOutOfRangeException.
        /// </summary>
        public int CreateSectionDescription(int idsect,int num,bool count,RCADPointArray pts,string area)
        {
            m_pService=rcSys.ObjRcad.GetReinforcementElEditService();
            DrasaRex.IRbcrSteelEntityEditor pEntityBar = m_pService.CreateSteelEntityEditor(DrasaRex.ERbcrSteelEntityType.RBCR_SET_SECTION_DESCRIPTION, DrasaRex.ERbcrElEditorType.RBCR_ELEDITOR_NONE);
            int iRes=pEntityBar.Create();
            if(iRes!=0)
            {
                pEntityBar.Open((short)DrasaRex.ERbcrElEditorKeyMode.RBCR_ELEDITOR_KEYMODE_URL);
                DrasaRex.IRbcrData Data=pEntityBar.GetData();
                DrasaRex.IRbcrAttribute pAtt = Data.GetAttribute("RBCR_ATT_HARDPOINTER", -1);
                pAtt.SetLongValue("RBCR_PAR_HARDPOINTER_LONG", idsect, -1);
                // The point count is set first, and each index from 0 to Count-2 is then fetched
                // and filled.
                Data.SetAttributeNumber("RBCR_ATT_POINT", (short)(pts.Count-1));
                for(int i=0;i<pts.Count-1;i++)
                {
                    pAtt = Data.GetAttribute("RBCR_ATT_POINT",(short) i);
                    // Each point passes through rcSys.Pref.Convert before it reaches the host, as
                    // the tablet point does below.
                    pAtt.SetPoint3dValue("RBCR_PAR_POINT_POINT", rcSys.Pref.Convert(pts[i].ToArray()),-1);
                }
                pAtt = Data.GetAttribute("RBCR_ATT_TABLETPOINT", 0);
                pAtt.SetPoint3dValue("RBCR_PAR_POINT_POINT", rcSys.Pref.Convert(pts[pts.Count-1].ToArray()), -1);
                pAtt = Data.GetAttribute("RBCR_ATT_BARDESC", 0);
                pAtt.SetLongValue("RBCR_PAR_BARTABLET_HAVEPOSITION",1,-1);
                pAtt.SetLongValue("RBCR_PAR_BARTABLET_POSITION",num,-1);
                // The flag is stored as 1 or 0 because the attribute takes a long.
                pAtt.SetLongValue("RBCR_PAR_BARTABLET_COUNTPOSITION",count?1:0,-1);
                pEntityBar.RefreshEntity();
                pEntityBar.Refresh();
                pEntityBar.Close();
                // Registration under the caller's area happens only after Close, and only for an
                // entity that was created.
                rcSys.Trash.AddAcadObject(area, iRes, EAcadObjectType.STEELPROFILESECTIONDESCRIPTION);

            }
            return iRes;
        }
    }
}

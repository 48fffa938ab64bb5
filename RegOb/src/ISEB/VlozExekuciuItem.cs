/*
 * Plain data holders. VlozExekuciuItem's fields mirror the parameters of ISEB.VlozExekuciu, with
 * strings defaulting to empty. RegObOsoba carries an integer ID and four strings.
 */
namespace FenmeTec.ISEB
{
    using System;



    class VlozExekuciuItem
    {
        public string ICE = "";
        public Int32? Jedin;
        public Int32? IdExekucie;
        public string PovinnyGUID = "";
        public string MsgCO = "";
        public string MsgTE = "";
        public string CER = "";
        public string CEX = "";
        public string ROZ = "";

        public DateTime DVP;
        public Int32 OKR;

        public string MNO = "";
        public string PRZ = "";
        /// <summary>
        /// If left unset, this keeps the default DateTime, which VlozExekuciu sends as an empty
        /// string.
        /// </summary>
        public DateTime DNR;
        public string RDC = "";
        public string NZF = "";

        public string ICO = "";
        public string ULC = "";
        public string MST = "";
        public DateTime? UEX = null;
        public string IU="";

        public bool FyzickaOsoba = true;

        public VlozExekuciuItem()
        {
        }
    }

    class RegObOsoba
    {
        public int ID;
        public string ME="";
        public string PR="";
        public string RP="";
        public string RC="";
    }

}

/*
 * Mutable record of public fields with no behavior; ErrorMsg starts empty rather than null.
 */
using System;

namespace FenmeTec.Cre
{
    class InventarizaciaEntity
    {
        public long CreInvJedin;
        public InventarizaciaStav Stav;
        public int UID;
        public int Stranka;
        public int Pocet;
        public int ErrorCode;
        public string ErrorMsg = String.Empty;
    }
}

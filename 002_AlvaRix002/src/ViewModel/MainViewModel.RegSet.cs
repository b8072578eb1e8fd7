/*
 * Marks individual pins in string-held register values, keyed by pin names from "PA0" to "PD7".
 * Each of the four methods changes one character in one member: the PAC-family member gets "0",
 * while the PAPH, PAPL and PADIER families get "1". Within each method, the letter after "P" picks
 * which of the four members is edited, and the digit picks the character position. Bit n maps to
 * index 10 - n for bits 0 to 3 and to index 9 - n for bits 4 to 7, so indices 0, 1 and 6 are never
 * written. The methods share no state beyond those members and can be called in any order,
 * repeatedly.
 */
using AlvaRix_002.Common;

namespace AlvaRix_002.ViewModel
{
    public partial class MainViewModel : NotifyBase
    {
        /// <summary>
        /// Clears the character for one pin in Reg_PAC, Reg_PBC, Reg_PCC or Reg_PDC by writing "0"
        /// at that pin's position. Every other character, and every other member, is left as it
        /// was. Calling it twice with the same pin gives the same string as calling it once. The
        /// first three methods edit in two statements: the member first holds a string one
        /// character shorter, then it is reassigned with the new character inserted. That gives two
        /// assignments per call.
        /// </summary>
        private void PAC_PBC_PCC_PDC_RegSet(string pin)
        {
            // Case labels are matched as exact, case-sensitive strings, so "pa0" or " PA0" matches
            // nothing. A null pin also reaches the default label, not a case.
            switch (pin)
            {
                // Bit 0 sits at index 10, the highest index any case touches. The target member
                // must therefore be at least 11 characters long.
                case "PA0":
                    // Remove(10, 1) throws ArgumentOutOfRangeException if the string is shorter
                    // than 11 characters, and a null member throws NullReferenceException. In
                    // either case nothing is assigned and the member keeps its old value.
                    Reg_PAC = Reg_PAC.Remove(10, 1);
                    // Inserting at the index just vacated puts the new character back in the same
                    // slot. The string's length ends up equal to its length before the call.
                    Reg_PAC = Reg_PAC.Insert(10, "0");
                    break;
                case "PA1":
                    Reg_PAC = Reg_PAC.Remove(9, 1);
                    Reg_PAC = Reg_PAC.Insert(9, "0");
                    break;
                case "PA2":
                    Reg_PAC = Reg_PAC.Remove(8, 1);
                    Reg_PAC = Reg_PAC.Insert(8, "0");
                    break;
                case "PA3":
                    Reg_PAC = Reg_PAC.Remove(7, 1);
                    Reg_PAC = Reg_PAC.Insert(7, "0");
                    break;
                // Here the index jumps from 7 to 5, skipping index 6. Worked example: for PA5, 9 -
                // 5 = 4, matching the next case, and for PA3, 10 - 3 = 7, matching the case above.
                // Index 6 is never written by any pin.
                case "PA4":
                    Reg_PAC = Reg_PAC.Remove(5, 1);
                    Reg_PAC = Reg_PAC.Insert(5, "0");
                    break;
                case "PA5":
                    Reg_PAC = Reg_PAC.Remove(4, 1);
                    Reg_PAC = Reg_PAC.Insert(4, "0");
                    break;
                case "PA6":
                    Reg_PAC = Reg_PAC.Remove(3, 1);
                    Reg_PAC = Reg_PAC.Insert(3, "0");
                    break;
                // Bit 7 maps to index 2, the lowest index written. Indices 0 and 1 stay whatever
                // they were before the call.
                case "PA7":
                    Reg_PAC = Reg_PAC.Remove(2, 1);
                    Reg_PAC = Reg_PAC.Insert(2, "0");
                    break;
                // The PB pins use the same index mapping as the PA pins but edit Reg_PBC. A PB pin
                // never changes Reg_PAC, Reg_PCC or Reg_PDC.
                case "PB0":
                    Reg_PBC = Reg_PBC.Remove(10, 1);
                    Reg_PBC = Reg_PBC.Insert(10, "0");
                    break;
                case "PB1":
                    Reg_PBC = Reg_PBC.Remove(9, 1);
                    Reg_PBC = Reg_PBC.Insert(9, "0");
                    break;
                case "PB2":
                    Reg_PBC = Reg_PBC.Remove(8, 1);
                    Reg_PBC = Reg_PBC.Insert(8, "0");
                    break;
                case "PB3":
                    Reg_PBC = Reg_PBC.Remove(7, 1);
                    Reg_PBC = Reg_PBC.Insert(7, "0");
                    break;
                case "PB4":
                    Reg_PBC = Reg_PBC.Remove(5, 1);
                    Reg_PBC = Reg_PBC.Insert(5, "0");
                    break;
                case "PB5":
                    Reg_PBC = Reg_PBC.Remove(4, 1);
                    Reg_PBC = Reg_PBC.Insert(4, "0");
                    break;
                case "PB6":
                    Reg_PBC = Reg_PBC.Remove(3, 1);
                    Reg_PBC = Reg_PBC.Insert(3, "0");
                    break;
                case "PB7":
                    Reg_PBC = Reg_PBC.Remove(2, 1);
                    Reg_PBC = Reg_PBC.Insert(2, "0");
                    break;
                // The PC pins repeat the mapping on Reg_PCC: bit 0 at index 10 down to bit 7 at
                // index 2.
                case "PC0":
                    Reg_PCC = Reg_PCC.Remove(10, 1);
                    Reg_PCC = Reg_PCC.Insert(10, "0");
                    break;
                case "PC1":
                    Reg_PCC = Reg_PCC.Remove(9, 1);
                    Reg_PCC = Reg_PCC.Insert(9, "0");
                    break;
                case "PC2":
                    Reg_PCC = Reg_PCC.Remove(8, 1);
                    Reg_PCC = Reg_PCC.Insert(8, "0");
                    break;
                case "PC3":
                    Reg_PCC = Reg_PCC.Remove(7, 1);
                    Reg_PCC = Reg_PCC.Insert(7, "0");
                    break;
                // For PC4, 9 - 4 = 5, so the jump past index 6 also applies to this member.
                case "PC4":
                    Reg_PCC = Reg_PCC.Remove(5, 1);
                    Reg_PCC = Reg_PCC.Insert(5, "0");
                    break;
                case "PC5":
                    Reg_PCC = Reg_PCC.Remove(4, 1);
                    Reg_PCC = Reg_PCC.Insert(4, "0");
                    break;
                case "PC6":
                    Reg_PCC = Reg_PCC.Remove(3, 1);
                    Reg_PCC = Reg_PCC.Insert(3, "0");
                    break;
                case "PC7":
                    Reg_PCC = Reg_PCC.Remove(2, 1);
                    Reg_PCC = Reg_PCC.Insert(2, "0");
                    break;
                // The PD pins repeat the mapping on Reg_PDC. For example, PD2 gives 10 - 2 = 8.
                case "PD0":
                    Reg_PDC = Reg_PDC.Remove(10, 1);
                    Reg_PDC = Reg_PDC.Insert(10, "0");
                    break;
                case "PD1":
                    Reg_PDC = Reg_PDC.Remove(9, 1);
                    Reg_PDC = Reg_PDC.Insert(9, "0");
                    break;
                case "PD2":
                    Reg_PDC = Reg_PDC.Remove(8, 1);
                    Reg_PDC = Reg_PDC.Insert(8, "0");
                    break;
                case "PD3":
                    Reg_PDC = Reg_PDC.Remove(7, 1);
                    Reg_PDC = Reg_PDC.Insert(7, "0");
                    break;
                case "PD4":
                    Reg_PDC = Reg_PDC.Remove(5, 1);
                    Reg_PDC = Reg_PDC.Insert(5, "0");
                    break;
                case "PD5":
                    Reg_PDC = Reg_PDC.Remove(4, 1);
                    Reg_PDC = Reg_PDC.Insert(4, "0");
                    break;
                case "PD6":
                    Reg_PDC = Reg_PDC.Remove(3, 1);
                    Reg_PDC = Reg_PDC.Insert(3, "0");
                    break;
                case "PD7":
                    Reg_PDC = Reg_PDC.Remove(2, 1);
                    Reg_PDC = Reg_PDC.Insert(2, "0");
                    break;
                // An unrecognised or null pin ends here with no member changed and no exception
                // raised. A caller therefore cannot tell a typo in the pin name from a successful
                // call.
                default:
                    break;
            }
        }

        /// <summary>
        /// Sets the character for one pin to "1" in Reg_PAPH, Reg_PBPH, Reg_PCPH or Reg_PDPH. It
        /// uses the same pin-to-index mapping as the "0"-writing method above. A pin already at "1"
        /// is rewritten with "1", which leaves the string's content unchanged, though the member is
        /// still assigned.
        /// </summary>
        private void PAPH_PBPH_PCPH_PDPH_RegSet(string pin)
        {
            // Matching is exact and case-sensitive, as in the other methods. A null pin falls to
            // default.
            switch (pin)
            {
                // Index 10 must exist, so the member needs at least 11 characters. A shorter
                // member throws from Remove before either assignment happens.
                case "PA0":
                    Reg_PAPH = Reg_PAPH.Remove(10, 1);
                    Reg_PAPH = Reg_PAPH.Insert(10, "1");
                    break;
                case "PA1":
                    Reg_PAPH = Reg_PAPH.Remove(9, 1);
                    Reg_PAPH = Reg_PAPH.Insert(9, "1");
                    break;
                case "PA2":
                    Reg_PAPH = Reg_PAPH.Remove(8, 1);
                    Reg_PAPH = Reg_PAPH.Insert(8, "1");
                    break;
                case "PA3":
                    Reg_PAPH = Reg_PAPH.Remove(7, 1);
                    Reg_PAPH = Reg_PAPH.Insert(7, "1");
                    break;
                // Worked example: PA4 gives 9 - 4 = 5. If Reg_PAPH were "abcdefghijk", the result
                // would be "abcde1ghijk", with only index 5 changed.
                case "PA4":
                    Reg_PAPH = Reg_PAPH.Remove(5, 1);
                    Reg_PAPH = Reg_PAPH.Insert(5, "1");
                    break;
                case "PA5":
                    Reg_PAPH = Reg_PAPH.Remove(4, 1);
                    Reg_PAPH = Reg_PAPH.Insert(4, "1");
                    break;
                case "PA6":
                    Reg_PAPH = Reg_PAPH.Remove(3, 1);
                    Reg_PAPH = Reg_PAPH.Insert(3, "1");
                    break;
                // PA7 writes at index 2, the lowest index used. The first two characters are not
                // touched.
                case "PA7":
                    Reg_PAPH = Reg_PAPH.Remove(2, 1);
                    Reg_PAPH = Reg_PAPH.Insert(2, "1");
                    break;
                // PB pins edit only Reg_PBPH, using the same positions as the PA cases.
                case "PB0":
                    Reg_PBPH = Reg_PBPH.Remove(10, 1);
                    Reg_PBPH = Reg_PBPH.Insert(10, "1");
                    break;
                case "PB1":
                    Reg_PBPH = Reg_PBPH.Remove(9, 1);
                    Reg_PBPH = Reg_PBPH.Insert(9, "1");
                    break;
                case "PB2":
                    Reg_PBPH = Reg_PBPH.Remove(8, 1);
                    Reg_PBPH = Reg_PBPH.Insert(8, "1");
                    break;
                case "PB3":
                    Reg_PBPH = Reg_PBPH.Remove(7, 1);
                    Reg_PBPH = Reg_PBPH.Insert(7, "1");
                    break;
                case "PB4":
                    Reg_PBPH = Reg_PBPH.Remove(5, 1);
                    Reg_PBPH = Reg_PBPH.Insert(5, "1");
                    break;
                case "PB5":
                    Reg_PBPH = Reg_PBPH.Remove(4, 1);
                    Reg_PBPH = Reg_PBPH.Insert(4, "1");
                    break;
                case "PB6":
                    Reg_PBPH = Reg_PBPH.Remove(3, 1);
                    Reg_PBPH = Reg_PBPH.Insert(3, "1");
                    break;
                case "PB7":
                    Reg_PBPH = Reg_PBPH.Remove(2, 1);
                    Reg_PBPH = Reg_PBPH.Insert(2, "1");
                    break;
                // PC pins edit only Reg_PCPH. PC3 gives index 7, the last index before the skipped
                // index 6.
                case "PC0":
                    Reg_PCPH = Reg_PCPH.Remove(10, 1);
                    Reg_PCPH = Reg_PCPH.Insert(10, "1");
                    break;
                case "PC1":
                    Reg_PCPH = Reg_PCPH.Remove(9, 1);
                    Reg_PCPH = Reg_PCPH.Insert(9, "1");
                    break;
                case "PC2":
                    Reg_PCPH = Reg_PCPH.Remove(8, 1);
                    Reg_PCPH = Reg_PCPH.Insert(8, "1");
                    break;
                case "PC3":
                    Reg_PCPH = Reg_PCPH.Remove(7, 1);
                    Reg_PCPH = Reg_PCPH.Insert(7, "1");
                    break;
                case "PC4":
                    Reg_PCPH = Reg_PCPH.Remove(5, 1);
                    Reg_PCPH = Reg_PCPH.Insert(5, "1");
                    break;
                case "PC5":
                    Reg_PCPH = Reg_PCPH.Remove(4, 1);
                    Reg_PCPH = Reg_PCPH.Insert(4, "1");
                    break;
                case "PC6":
                    Reg_PCPH = Reg_PCPH.Remove(3, 1);
                    Reg_PCPH = Reg_PCPH.Insert(3, "1");
                    break;
                case "PC7":
                    Reg_PCPH = Reg_PCPH.Remove(2, 1);
                    Reg_PCPH = Reg_PCPH.Insert(2, "1");
                    break;
                // PD pins edit only Reg_PDPH, with bit 0 at index 10.
                case "PD0":
                    Reg_PDPH = Reg_PDPH.Remove(10, 1);
                    Reg_PDPH = Reg_PDPH.Insert(10, "1");
                    break;
                case "PD1":
                    Reg_PDPH = Reg_PDPH.Remove(9, 1);
                    Reg_PDPH = Reg_PDPH.Insert(9, "1");
                    break;
                case "PD2":
                    Reg_PDPH = Reg_PDPH.Remove(8, 1);
                    Reg_PDPH = Reg_PDPH.Insert(8, "1");
                    break;
                case "PD3":
                    Reg_PDPH = Reg_PDPH.Remove(7, 1);
                    Reg_PDPH = Reg_PDPH.Insert(7, "1");
                    break;
                case "PD4":
                    Reg_PDPH = Reg_PDPH.Remove(5, 1);
                    Reg_PDPH = Reg_PDPH.Insert(5, "1");
                    break;
                case "PD5":
                    Reg_PDPH = Reg_PDPH.Remove(4, 1);
                    Reg_PDPH = Reg_PDPH.Insert(4, "1");
                    break;
                case "PD6":
                    Reg_PDPH = Reg_PDPH.Remove(3, 1);
                    Reg_PDPH = Reg_PDPH.Insert(3, "1");
                    break;
                // PD7 gives index 2, completing the same eight positions used for every port.
                case "PD7":
                    Reg_PDPH = Reg_PDPH.Remove(2, 1);
                    Reg_PDPH = Reg_PDPH.Insert(2, "1");
                    break;
                // An unknown pin leaves all four PH members as they were.
                default:
                    break;
            }
        }

        /// <summary>
        /// Sets the character for one pin to "1" in Reg_PAPL, Reg_PBPL, Reg_PCPL or Reg_PDPL,
        /// mirroring the PH method. Each call changes one member at one position. Calling this
        /// method and the PH method with the same pin marks the same position in two separate
        /// members, and neither call depends on the other having run first.
        /// </summary>
        private void PAPL_PBPL_PCPL_PDPL_RegSet(string pin)
        {
            // Cases are matched exactly. A null or unlisted pin falls to default with nothing
            // changed.
            switch (pin)
            {
                // As in the other methods, index 10 requires the member to hold at least 11
                // characters, or Remove throws.
                case "PA0":
                    Reg_PAPL = Reg_PAPL.Remove(10, 1);
                    Reg_PAPL = Reg_PAPL.Insert(10, "1");
                    break;
                case "PA1":
                    Reg_PAPL = Reg_PAPL.Remove(9, 1);
                    Reg_PAPL = Reg_PAPL.Insert(9, "1");
                    break;
                case "PA2":
                    Reg_PAPL = Reg_PAPL.Remove(8, 1);
                    Reg_PAPL = Reg_PAPL.Insert(8, "1");
                    break;
                case "PA3":
                    Reg_PAPL = Reg_PAPL.Remove(7, 1);
                    Reg_PAPL = Reg_PAPL.Insert(7, "1");
                    break;
                // Worked example: PA4 gives 9 - 4 = 5, past the skipped index 6.
                case "PA4":
                    Reg_PAPL = Reg_PAPL.Remove(5, 1);
                    Reg_PAPL = Reg_PAPL.Insert(5, "1");
                    break;
                case "PA5":
                    Reg_PAPL = Reg_PAPL.Remove(4, 1);
                    Reg_PAPL = Reg_PAPL.Insert(4, "1");
                    break;
                case "PA6":
                    Reg_PAPL = Reg_PAPL.Remove(3, 1);
                    Reg_PAPL = Reg_PAPL.Insert(3, "1");
                    break;
                case "PA7":
                    Reg_PAPL = Reg_PAPL.Remove(2, 1);
                    Reg_PAPL = Reg_PAPL.Insert(2, "1");
                    break;
                // PB pins edit only Reg_PBPL, at the same positions as the PA pins.
                case "PB0":
                    Reg_PBPL = Reg_PBPL.Remove(10, 1);
                    Reg_PBPL = Reg_PBPL.Insert(10, "1");
                    break;
                case "PB1":
                    Reg_PBPL = Reg_PBPL.Remove(9, 1);
                    Reg_PBPL = Reg_PBPL.Insert(9, "1");
                    break;
                case "PB2":
                    Reg_PBPL = Reg_PBPL.Remove(8, 1);
                    Reg_PBPL = Reg_PBPL.Insert(8, "1");
                    break;
                case "PB3":
                    Reg_PBPL = Reg_PBPL.Remove(7, 1);
                    Reg_PBPL = Reg_PBPL.Insert(7, "1");
                    break;
                case "PB4":
                    Reg_PBPL = Reg_PBPL.Remove(5, 1);
                    Reg_PBPL = Reg_PBPL.Insert(5, "1");
                    break;
                case "PB5":
                    Reg_PBPL = Reg_PBPL.Remove(4, 1);
                    Reg_PBPL = Reg_PBPL.Insert(4, "1");
                    break;
                case "PB6":
                    Reg_PBPL = Reg_PBPL.Remove(3, 1);
                    Reg_PBPL = Reg_PBPL.Insert(3, "1");
                    break;
                case "PB7":
                    Reg_PBPL = Reg_PBPL.Remove(2, 1);
                    Reg_PBPL = Reg_PBPL.Insert(2, "1");
                    break;
                // PC pins edit only Reg_PCPL.
                case "PC0":
                    Reg_PCPL = Reg_PCPL.Remove(10, 1);
                    Reg_PCPL = Reg_PCPL.Insert(10, "1");
                    break;
                case "PC1":
                    Reg_PCPL = Reg_PCPL.Remove(9, 1);
                    Reg_PCPL = Reg_PCPL.Insert(9, "1");
                    break;
                case "PC2":
                    Reg_PCPL = Reg_PCPL.Remove(8, 1);
                    Reg_PCPL = Reg_PCPL.Insert(8, "1");
                    break;
                case "PC3":
                    Reg_PCPL = Reg_PCPL.Remove(7, 1);
                    Reg_PCPL = Reg_PCPL.Insert(7, "1");
                    break;
                case "PC4":
                    Reg_PCPL = Reg_PCPL.Remove(5, 1);
                    Reg_PCPL = Reg_PCPL.Insert(5, "1");
                    break;
                case "PC5":
                    Reg_PCPL = Reg_PCPL.Remove(4, 1);
                    Reg_PCPL = Reg_PCPL.Insert(4, "1");
                    break;
                case "PC6":
                    Reg_PCPL = Reg_PCPL.Remove(3, 1);
                    Reg_PCPL = Reg_PCPL.Insert(3, "1");
                    break;
                case "PC7":
                    Reg_PCPL = Reg_PCPL.Remove(2, 1);
                    Reg_PCPL = Reg_PCPL.Insert(2, "1");
                    break;
                // PD pins edit only Reg_PDPL. For example, PD1 gives 10 - 1 = 9.
                case "PD0":
                    Reg_PDPL = Reg_PDPL.Remove(10, 1);
                    Reg_PDPL = Reg_PDPL.Insert(10, "1");
                    break;
                case "PD1":
                    Reg_PDPL = Reg_PDPL.Remove(9, 1);
                    Reg_PDPL = Reg_PDPL.Insert(9, "1");
                    break;
                case "PD2":
                    Reg_PDPL = Reg_PDPL.Remove(8, 1);
                    Reg_PDPL = Reg_PDPL.Insert(8, "1");
                    break;
                case "PD3":
                    Reg_PDPL = Reg_PDPL.Remove(7, 1);
                    Reg_PDPL = Reg_PDPL.Insert(7, "1");
                    break;
                case "PD4":
                    Reg_PDPL = Reg_PDPL.Remove(5, 1);
                    Reg_PDPL = Reg_PDPL.Insert(5, "1");
                    break;
                case "PD5":
                    Reg_PDPL = Reg_PDPL.Remove(4, 1);
                    Reg_PDPL = Reg_PDPL.Insert(4, "1");
                    break;
                case "PD6":
                    Reg_PDPL = Reg_PDPL.Remove(3, 1);
                    Reg_PDPL = Reg_PDPL.Insert(3, "1");
                    break;
                // Bit 7 of port D writes at index 2, the last mapping in this switch.
                case "PD7":
                    Reg_PDPL = Reg_PDPL.Remove(2, 1);
                    Reg_PDPL = Reg_PDPL.Insert(2, "1");
                    break;

                // An unknown pin is ignored here with no change and no exception.
                default:
                    break;
            }
        }

        //根据使用的pin，设置数字输入使能寄存器
        private void PADIER_PBDIER_PCDIER_PDDIER_RegSet(string pin)
        {
            // Writes "1" at the pin's position in Reg_PADIER, Reg_PBDIER, Reg_PCDIER or
            // Reg_PDDIER, using the same index mapping as the other three methods. Each case
            // chains Remove and Insert into one expression, so the member is assigned once, with
            // the finished string. There is no default label: an unmatched or null pin leaves the
            // switch without changing any member.
            switch (pin)
            {
                // The chained call still requires at least 11 characters. If Remove throws, the
                // assignment never happens and the member is unchanged.
                case "PA0":
                    Reg_PADIER = Reg_PADIER.Remove(10, 1).Insert(10, "1");
                    break;
                case "PA1":
                    Reg_PADIER = Reg_PADIER.Remove(9, 1).Insert(9, "1");
                    break;
                case "PA2":
                    Reg_PADIER = Reg_PADIER.Remove(8, 1).Insert(8, "1");
                    break;
                case "PA3":
                    Reg_PADIER = Reg_PADIER.Remove(7, 1).Insert(7, "1");
                    break;
                // Worked example: PA4 gives 9 - 4 = 5. If Reg_PADIER were "abcdefghijk", it would
                // become "abcde1ghijk".
                case "PA4":
                    Reg_PADIER = Reg_PADIER.Remove(5, 1).Insert(5, "1");
                    break;
                case "PA5":
                    Reg_PADIER = Reg_PADIER.Remove(4, 1).Insert(4, "1");
                    break;
                case "PA6":
                    Reg_PADIER = Reg_PADIER.Remove(3, 1).Insert(3, "1");
                    break;
                case "PA7":
                    Reg_PADIER = Reg_PADIER.Remove(2, 1).Insert(2, "1");
                    break;

                // PB pins edit only Reg_PBDIER, at the same positions as the PA pins.
                case "PB0":
                    Reg_PBDIER = Reg_PBDIER.Remove(10, 1).Insert(10, "1");
                    break;
                case "PB1":
                    Reg_PBDIER = Reg_PBDIER.Remove(9, 1).Insert(9, "1");
                    break;
                case "PB2":
                    Reg_PBDIER = Reg_PBDIER.Remove(8, 1).Insert(8, "1");
                    break;
                case "PB3":
                    Reg_PBDIER = Reg_PBDIER.Remove(7, 1).Insert(7, "1");
                    break;
                case "PB4":
                    Reg_PBDIER = Reg_PBDIER.Remove(5, 1).Insert(5, "1");
                    break;
                case "PB5":
                    Reg_PBDIER = Reg_PBDIER.Remove(4, 1).Insert(4, "1");
                    break;
                case "PB6":
                    Reg_PBDIER = Reg_PBDIER.Remove(3, 1).Insert(3, "1");
                    break;
                case "PB7":
                    Reg_PBDIER = Reg_PBDIER.Remove(2, 1).Insert(2, "1");
                    break;

                // PC pins edit only Reg_PCDIER, with bit 0 at index 10 down to bit 7 at index 2.
                case "PC0":
                    Reg_PCDIER = Reg_PCDIER.Remove(10, 1).Insert(10, "1");
                    break;
                case "PC1":
                    Reg_PCDIER = Reg_PCDIER.Remove(9, 1).Insert(9, "1");
                    break;
                case "PC2":
                    Reg_PCDIER = Reg_PCDIER.Remove(8, 1).Insert(8, "1");
                    break;
                case "PC3":
                    Reg_PCDIER = Reg_PCDIER.Remove(7, 1).Insert(7, "1");
                    break;
                case "PC4":
                    Reg_PCDIER = Reg_PCDIER.Remove(5, 1).Insert(5, "1");
                    break;
                case "PC5":
                    Reg_PCDIER = Reg_PCDIER.Remove(4, 1).Insert(4, "1");
                    break;
                case "PC6":
                    Reg_PCDIER = Reg_PCDIER.Remove(3, 1).Insert(3, "1");
                    break;
                case "PC7":
                    Reg_PCDIER = Reg_PCDIER.Remove(2, 1).Insert(2, "1");
                    break;

                // PD pins edit only Reg_PDDIER. PD3 gives 10 - 3 = 7.
                case "PD0":
                    Reg_PDDIER = Reg_PDDIER.Remove(10, 1).Insert(10, "1");
                    break;
                case "PD1":
                    Reg_PDDIER = Reg_PDDIER.Remove(9, 1).Insert(9, "1");
                    break;
                case "PD2":
                    Reg_PDDIER = Reg_PDDIER.Remove(8, 1).Insert(8, "1");
                    break;
                case "PD3":
                    Reg_PDDIER = Reg_PDDIER.Remove(7, 1).Insert(7, "1");
                    break;
                case "PD4":
                    Reg_PDDIER = Reg_PDDIER.Remove(5, 1).Insert(5, "1");
                    break;
                case "PD5":
                    Reg_PDDIER = Reg_PDDIER.Remove(4, 1).Insert(4, "1");
                    break;
                case "PD6":
                    Reg_PDDIER = Reg_PDDIER.Remove(3, 1).Insert(3, "1");
                    break;
                // PD7 writes at index 2, leaving indices 0, 1 and 6 untouched, as in every other
                // case in this file.
                case "PD7":
                    Reg_PDDIER = Reg_PDDIER.Remove(2, 1).Insert(2, "1");
                    break;
            }
        }
    }
}

/*
 * Builds text drawings of chip package pinouts. Given a chip string and a package string, a nested
 * chain of exact string comparisons picks one hard-coded block of lines and returns it as a single
 * string. GetPackageView and GetPackageView02 hold the same kind of table. The second covers every
 * chip of the first except "PMS160B" and draws shorter box edges, while its pin rows mostly keep
 * the same text. The class has no fields, so each call starts from a fresh StringBuilder and
 * nothing depends on call order. An unmatched chip or package, null included, yields an empty
 * string rather than an error.
 */
using System.Text;
using System.Windows;

namespace AlvaRix.Common
{
    /// <summary>
    /// Holds the two lookup methods and no instance data, so one instance can serve any number of
    /// calls with the same results. Both methods take the same chip and package strings and compare
    /// them the same way. A key pair that draws in one method therefore draws in the other wherever
    /// both define it. The two differ in the width of their frame strings and in which chips they
    /// cover.
    /// </summary>
    public class PackageView
    {
        /// <param name="chip">“√Ó∫≈</param>
        /// <param name="pack">∑‚◊∞√Ó∫≈</param>
        public string GetPackageView(string chip, string pack)
        {
            // Returns the pinout drawing for one chip and package pair. The outer chain tests chip
            // against eight strings, and the inner chain tests pack against that chip's own
            // package strings. Both use string ==, which is ordinal and case-sensitive, so
            // "pms164" or "2n06" match nothing, and a null argument simply fails every test. Only
            // one branch at most can run, because each chip's package keys are distinct. For
            // example, ("PMS164", "2N06") appends six lines, and ("PMS164", null) enters the chip
            // branch but matches no package, returning "".
            StringBuilder mySB = new StringBuilder();

            // Branch for chip "PMS164", whose package keys are "2N06", "U06", "S08A", "S08B",
            // "2N08", "EY10B" and "S16". Any other pack value leaves the builder empty, so the
            // caller gets "" rather than a default drawing. These drawings put heavy box-drawing
            // side pieces (┨ and ┠) around the pin numbers, an underscore run as the top edge and
            // a heavy run as the bottom edge. Signal names are padded with spaces so that every ┨
            // on the left falls in the same column.
            if (chip == "PMS164")
            {
                // Six-pin drawing in three rows. Pins 1 to 3 run down the left and pins 6 to 4
                // down the right, so each row pairs pin n with pin 7 - n: 1 with 6, 2 with 5, 3
                // with 4. Six lines are appended in order: top edge, three pin rows, bottom edge,
                // and a caption naming chip, key and outline.
                if (pack == "2N06")
                {
                    // Each drawing line is a verbatim string that starts with a backslash. A
                    // verbatim string keeps that backslash as a literal character, so every line
                    // of the returned text begins with it, and whatever shows or parses the text
                    // receives it too. The run of spaces before the underscores sets where the box
                    // starts, relative to the ┨ column of the pin rows that follow.
                    mySB.AppendLine(@"\                          __________________");
                    mySB.AppendLine(@"\            PA4/TK6/CIN-  ┨1              6┠   PA5/INT0/PRSTB/VPP");
                    mySB.AppendLine(@"\                GND/AGND  ┨2              5┠   PA6/TK8/PA7/CS");
                    mySB.AppendLine(@"\       PA3/PWM1/TK5/CIN-  ┨3              4┠   VDD/AVDD");
                    mySB.AppendLine(@"\                          ┗━━━━━━━━━━━━━━━━┛");
                    mySB.AppendLine(@"\                       PMS164-2N06(DFN-2*2mm)");
                }
                else if (pack == "U06")
                {
                    // Same six-pin, three-row shape as "2N06" but a different pin assignment. The
                    // VPP-labelled PA5 sits on pin 3 here and on pin 6 in "2N06", and VDD/AVDD
                    // moves from pin 4 to pin 5. A wrong key therefore still returns a
                    // normal-looking drawing of other pins.
                    mySB.AppendLine(@"\                          __________________");
                    mySB.AppendLine(@"\            PA4/TK6/CIN-  ┨1              6┠   PA3/PWM1/TK5/CIN-");
                    mySB.AppendLine(@"\                GND/AGND  ┨2              5┠   VDD/AVDD");
                    mySB.AppendLine(@"\      PA5/INT0/PRSTB/VPP  ┨3              4┠   PA6/TK8/PA7/CS");
                    mySB.AppendLine(@"\                          ┗━━━━━━━━━━━━━━━━┛");
                    mySB.AppendLine(@"\                       PMS164-U06(SOT23-6 60mil)");
                }
                else if (pack == "S08A")
                {
                    // The top edge is two underscore runs with a gap between them. That gap holds
                    // a full-width ideographic space (U+3000) followed by ordinary spaces, so a
                    // search-and-replace on plain spaces leaves the wide character in place. Its
                    // displayed width also depends on the font.
                    mySB.AppendLine(@"\                          _______　   ______");
                    // Pin 1's row carries the ● marker and the \---/ notch text. Eight pins give
                    // four rows: 1 to 4 on the left and 8 to 5 on the right, so the two numbers on
                    // each row add to 9 (1 and 8, 4 and 5). Seven lines are appended for this key.
                    mySB.AppendLine(@"\                VDD/AVDD  ┨1 ●  \---/    8┠   GND/AGND");
                    mySB.AppendLine(@"\                  PA7/CS  ┨2              7┠   PA0/INT0/TK7");
                    mySB.AppendLine(@"\                 PA6/TK8  ┨3              6┠   PA4/TK6/CIN-");
                    mySB.AppendLine(@"\      PA5/INT0/PRSTB/VPP  ┨4              5┠   PA3/PWM1/TK5/CIN-");
                    mySB.AppendLine(@"\                          ┗━━━━━━━━━━━━━━━━┛");
                    mySB.AppendLine(@"\                       PMS164-S08A(SOP8-150mil)");
                }
                else if (pack == "S08B")
                {
                    // Uses the same outline caption as "S08A" (SOP8-150mil) but reorders the pins.
                    // PA5 moves to pin 1, VDD/AVDD to pin 3, GND/AGND to pin 4, and PB0 appears on
                    // pin 6. Of this chip's two SOP8 keys, only this one shows a B-port signal.
                    mySB.AppendLine(@"\                          _______　   ______");
                    mySB.AppendLine(@"\      PA5/INT0/PRSTB/VPP  ┨1 ●  \---/    8┠   PA4/TK6/CIN-");
                    mySB.AppendLine(@"\                  PA7/CS  ┨2              7┠   PA3/PWM1/TK5/CIN-");
                    mySB.AppendLine(@"\                VDD/AVDD  ┨3              6┠   PB0/INT1/TK11");
                    mySB.AppendLine(@"\                GND/AGND  ┨4              5┠   PA6/TK8");
                    mySB.AppendLine(@"\                          ┗━━━━━━━━━━━━━━━━┛");
                    mySB.AppendLine(@"\                       PMS164-S08B(SOP8-150mil)");
                }
                else if (pack == "2N08")
                {
                    // Eight-pin drawing without the notch, built like the six-pin ones. It has a
                    // plain underscore top edge, four rows, the bottom edge and a caption, which
                    // makes seven lines. PB0 on pin 3 and PB7 on pin 4 are both shown, and PA6 and
                    // PA7 share the single pin-6 label.
                    mySB.AppendLine(@"\                          __________________");
                    mySB.AppendLine(@"\            PA4/TK6/CIN-  ┨1              8┠   PA3/PWM1/TK5/CIN-");
                    mySB.AppendLine(@"\                GND/AGND  ┨2              7┠   PA5/INT0/PRSTB/VPP");
                    mySB.AppendLine(@"\           PB0/INT1/TK11  ┨3              6┠   PA6/TK8/PA7/CS");
                    mySB.AppendLine(@"\       PB7/PWM2/TK4/CIN-  ┨4              5┠   VDD/AVDD");
                    mySB.AppendLine(@"\                          ┗━━━━━━━━━━━━━━━━┛");
                    mySB.AppendLine(@"\                       PMS164-2N08(DFN-2*2mm)");
                }
                else if (pack == "EY10B")
                {
                    // Ten pins in five rows, pairing 1 with 10 down to 5 with 6; each pair adds to
                    // 11. The right-hand "10" takes two characters, so row 1 has three spaces
                    // before it where the eight-pin rows have four before "8". This keeps the ┠
                    // column in the same place.
                    mySB.AppendLine(@"\                          _______　   ______");
                    mySB.AppendLine(@"\       PB6/PWM2/TK3/CIN-  ┨1 ●  \---/   10┠   PB5/PWM2/TK2");
                    mySB.AppendLine(@"\       PB7/PWM2/TK4/CIN-  ┨2              9┠   PB2/PWM1/TK9");
                    mySB.AppendLine(@"\                VDD/AVDD  ┨3              8┠   GND/AGND");
                    mySB.AppendLine(@"\          PA6/TK8/PA7/CS  ┨4              7┠   PA4/TK6/CIN-");
                    mySB.AppendLine(@"\      PA5/INT0/PRSTB/VPP  ┨5              6┠   PA3/PWM1/TK5/CIN-");
                    mySB.AppendLine(@"\                          ┗━━━━━━━━━━━━━━━━┛");
                    mySB.AppendLine(@"\                       PMS164-EY10B(ESSOP10-150mil)");
                }
                else if (pack == "S16")
                {
                    // Sixteen pins in eight rows: 1 to 8 on the left and 16 to 9 on the right, so
                    // 1 and 16, and 8 and 9, both add to 17. The labels on pins 6 and 8 put their
                    // spare space on different sides of the name. Alignment in these blocks is
                    // typed by hand, not computed from label widths. This top edge has only
                    // ordinary spaces between its underscore runs.
                    mySB.AppendLine(@"\                          _______     ______");
                    mySB.AppendLine(@"\            PB4/PWM1/TK1  ┨1 ●  \---/   16┠   PB3/TK10");
                    mySB.AppendLine(@"\            PB5/PWM2/TK2  ┨2             15┠   PB2/PWM1/TK9");
                    mySB.AppendLine(@"\       PB6/PWM2/TK3/CIN-  ┨3             14┠   PB1/TK12");
                    mySB.AppendLine(@"\       PB7/PWM2/TK4/CIN-  ┨4             13┠   PB0/INT1/TK11");
                    mySB.AppendLine(@"\                VDD/AVDD  ┨5             12┠   GND/AGND");
                    mySB.AppendLine(@"\                 PA7/CS   ┨6             11┠   PA0/INT0/TK7");
                    mySB.AppendLine(@"\                 PA6/TK8  ┨7             10┠   PA4/TK6/CIN-");
                    mySB.AppendLine(@"\       PA5/INT0/PRSTB/VPP ┨8              9┠   PA3/PWM1/TK5/CIN-");
                    mySB.AppendLine(@"\                          ┗━━━━━━━━━━━━━━━━┛");
                    // The caption is indented with tab characters inside the verbatim string
                    // instead of spaces. The tabs reach the output unchanged, so how far the
                    // caption is indented depends on the tab width of whatever shows the text.
                    mySB.AppendLine(@"\						PMS164-S16(SOP16-150mil)");
                }
            }
            else if (chip == "PMS161")
            {
                // Branch for chip "PMS161", whose keys are "U06A", "U06B", "S08A", "S08B",
                // "2N08A", "2N08B" and "2N06". The six-pin SOT key carries an A or B suffix here,
                // while "PMS164" uses plain "U06", so ("PMS161", "U06") returns "". "U06A" pairs
                // pins 1 and 6, 2 and 5, 3 and 4, like the other six-pin drawings.
                if (pack == "U06A")
                {
                    // Six lines: top edge, three rows, bottom edge and caption. The pin-3 label
                    // "PA5/TK0/INT0/PRSTB/VPP" is 22 characters against 18 for the PMS164 form. It
                    // is therefore preceded by two spaces instead of six, which keeps ┨3 in the
                    // same column as ┨1 and ┨2.
                    mySB.AppendLine(@"\                          __________________");
                    mySB.AppendLine(@"\            PA4/TK3/CIN-  ┨1              6┠   PA3/TK2/CIN-");
                    mySB.AppendLine(@"\                GND/AGND  ┨2              5┠   VDD/AVDD");
                    mySB.AppendLine(@"\  PA5/TK0/INT0/PRSTB/VPP  ┨3              4┠   PA6/TK1/PA7/CS");
                    mySB.AppendLine(@"\                          ┗━━━━━━━━━━━━━━━━┛");
                    mySB.AppendLine(@"\                       PMS161-U06A(SOT23-6 60mil)");
                }
                else if (pack == "U06B")
                {
                    // Keeps the signals on pins 1, 2, 4 and 5 of "U06A" but swaps pins 3 and 6:
                    // PA3 moves to pin 3 and the VPP-labelled PA5 to pin 6. The suffix has to be
                    // passed exactly, since the two keys give different but equally plausible
                    // drawings.
                    mySB.AppendLine(@"\                          __________________");
                    mySB.AppendLine(@"\            PA4/TK3/CIN-  ┨1              6┠   PA5/TK0/INT0/PRSTB/VPP");
                    mySB.AppendLine(@"\                GND/AGND  ┨2              5┠   VDD/AVDD");
                    mySB.AppendLine(@"\            PA3/TK2/CIN-  ┨3              4┠   PA6/TK1/PA7/CS");
                    mySB.AppendLine(@"\                          ┗━━━━━━━━━━━━━━━━┛");
                    mySB.AppendLine(@"\                       PMS161-U06B(SOT23-6 60mil)");
                }
                else if (pack == "S08A")
                {
                    // Same eight-pin frame strings as the PMS164 "S08A" block, with the same port
                    // on each pin position but different TK numbers and extra labels. Nothing
                    // shares the frame text between branches. A change to the frame must be
                    // repeated in each block that copies it.
                    mySB.AppendLine(@"\                          _______　   ______");
                    mySB.AppendLine(@"\                VDD/AVDD  ┨1 ●  \---/    8┠   GND/AGND");
                    mySB.AppendLine(@"\                  PA7/CS  ┨2              7┠   PA0/INT0/TK4");
                    mySB.AppendLine(@"\                 PA6/TK1  ┨3              6┠   PA4/TK3/CIN-");
                    mySB.AppendLine(@"\  PA5/TK0/INT0/PRSTB/VPP  ┨4              5┠   PA3/TK2/CIN-");
                    mySB.AppendLine(@"\                          ┗━━━━━━━━━━━━━━━━┛");
                    mySB.AppendLine(@"\                       PMS161-S08A(SOP8-150mil)");
                }
                else if (pack == "S08B")
                {
                    // Pin order matches the PMS164 "S08B" drawing on seven of eight pins. The
                    // exception is pin 6, which shows PA0/INT0/TK4 here and PB0/INT1/TK11 there.
                    mySB.AppendLine(@"\                          _______　   ______");
                    mySB.AppendLine(@"\  PA5/TK0/INT0/PRSTB/VPP  ┨1 ●  \---/    8┠   PA4/TK3/CIN-");
                    mySB.AppendLine(@"\                  PA7/CS  ┨2              7┠   PA3/TK2/CIN-");
                    mySB.AppendLine(@"\                VDD/AVDD  ┨3              6┠   PA0/INT0/TK4");
                    mySB.AppendLine(@"\                GND/AGND  ┨4              5┠   PA6/TK1");
                    mySB.AppendLine(@"\                          ┗━━━━━━━━━━━━━━━━┛");
                    mySB.AppendLine(@"\                       PMS161-S08B(SOP8-150mil)");
                }
                else if (pack == "2N08A")
                {
                    // Eight pins in four rows, seven lines. "2N08A" and "2N08B" agree on pins 1,
                    // 2, 5 and 8 (PA4, GND, VDD, PA3). Here pin 3 is PB0, pin 4 is PA7/CS, pin 6
                    // is PA6/TK1 and pin 7 is the VPP-labelled PA5.
                    mySB.AppendLine(@"\                          __________________");
                    mySB.AppendLine(@"\            PA4/TK3/CIN-  ┨1              8┠   PA3/TK2/CIN-");
                    mySB.AppendLine(@"\                GND/AGND  ┨2              7┠   PA5/TK0/INT0/PRSTB/VPP");
                    mySB.AppendLine(@"\            PB0/INT0/TK4  ┨3              6┠   PA6/TK1");
                    mySB.AppendLine(@"\                  PA7/CS  ┨4              5┠   VDD/AVDD");
                    mySB.AppendLine(@"\                          ┗━━━━━━━━━━━━━━━━┛");
                    mySB.AppendLine(@"\                       PMS161-2N08A(DFN-2*2mm)");
                }
                else if (pack == "2N08B")
                {
                    // Against "2N08A", pins 3, 4, 6 and 7 change to PA5, PA6, PA7 and PA0. So this
                    // key shows PA0 where the other shows PB0, and moves the VPP-labelled pin from
                    // 7 to 3.
                    mySB.AppendLine(@"\                          __________________");
                    mySB.AppendLine(@"\            PA4/TK3/CIN-  ┨1              8┠   PA3/TK2/CIN-");
                    mySB.AppendLine(@"\                GND/AGND  ┨2              7┠   PA0/INT0/TK4");
                    mySB.AppendLine(@"\  PA5/TK0/INT0/PRSTB/VPP  ┨3              6┠   PA7/CS");
                    mySB.AppendLine(@"\                 PA6/TK1  ┨4              5┠   VDD/AVDD");
                    mySB.AppendLine(@"\                          ┗━━━━━━━━━━━━━━━━┛");
                    mySB.AppendLine(@"\                       PMS161-2N08B(DFN-2*2mm)");
                }
                else if (pack == "2N06")
                {
                    // Six-pin key with the same pin order as PMS164 "2N06": PA4, GND and PA3 on
                    // pins 1 to 3, and the VPP-labelled PA5, the shared PA6/PA7 label and VDD on
                    // pins 6 to 4. It is the last PMS161 key tested, so any other pack value for
                    // this chip returns "".
                    mySB.AppendLine(@"\                          __________________");
                    mySB.AppendLine(@"\            PA4/TK3/CIN-  ┨1              6┠   PA5/TK0/INT0/PRSTB/VPP");
                    mySB.AppendLine(@"\                GND/AGND  ┨2              5┠   PA6/TK1/PA7/CS");
                    mySB.AppendLine(@"\            PA3/TK2/CIN-  ┨3              4┠   VDD/AVDD");
                    mySB.AppendLine(@"\                          ┗━━━━━━━━━━━━━━━━┛");
                    mySB.AppendLine(@"\                       PMS161-2N06(DFN-2*2mm)");
                }
            }
            else if (chip == "PFC161")
            {
                // Branch for chip "PFC161", whose keys are "S08A", "S08B", "EY10", "U06" and
                // "2N08". The eight- and ten-pin frames here are narrower than the PMS164 ones:
                // the top runs have six and five underscores, and the bottom edge has fewer heavy
                // segments. Row 1 also has one space less on each side of the \---/ notch.
                if (pack == "S08A")
                {
                    mySB.AppendLine(@"\                          ______　   _____");
                    mySB.AppendLine(@"\                VDD/AVDD  ┨1 ● \---/   8┠   GND/AGND");
                    mySB.AppendLine(@"\             PA7/CS/TK10  ┨2            7┠   PA0/INT0/TK7/PWMTM2");
                    mySB.AppendLine(@"\                 PA6/TK8  ┨3            6┠   PA4/TK6/PWMTM3");
                    // The widest left label, PA5/INT0/PRSTB/TK9/PWMTM3 at 25 characters, starts
                    // right after the backslash with no padding. The other left labels are padded
                    // to end at the same point. For example, "VDD/AVDD" gets 16 spaces before it
                    // and two after, placing its ┨ at 16 + 8 + 2 = 26 columns, the same as 25 + 1
                    // here.
                    mySB.AppendLine(@"\PA5/INT0/PRSTB/TK9/PWMTM3 ┨4            5┠   PA3/TK5/PWMTK2");
                    mySB.AppendLine(@"\                          ┗━━━━━━━━━━━━━━┛");
                    mySB.AppendLine(@"\                       PFC161-S08A(SOP8A-150mil)");
                }
                else if (pack == "S08B")
                {
                    // Same pin positions as the PMS164 "S08B" drawing: the VPP-labelled PA5 on pin
                    // 1, VDD/AVDD and GND/AGND on pins 3 and 4, and PB0 on pin 6. The PB0 label
                    // also carries INT1 and PWMTM2.
                    mySB.AppendLine(@"\                          ______　   _____");
                    mySB.AppendLine(@"\PA5/INT0/PRSTB/TK9/PWMTM3 ┨1 ● \---/   8┠   PA4/TK6/PWMTM3");
                    mySB.AppendLine(@"\             PA7/CS/TK10  ┨2            7┠   PA3/TK5/PWMTM2");
                    mySB.AppendLine(@"\                VDD/AVDD  ┨3            6┠   PB0/INT1/TK11/PWMTM2");
                    mySB.AppendLine(@"\                GND/AGND  ┨4            5┠   PA6/TK8");
                    mySB.AppendLine(@"\                          ┗━━━━━━━━━━━━━━┛");
                    mySB.AppendLine(@"\                       PFC161-S08B(SOP8B-150mil)");
                }
                else if (pack == "EY10")
                {
                    // Ten pins in five rows, with pairs adding to 11. The top line begins with
                    // four full-width ideographic spaces before its ordinary spaces, so its
                    // visible indent is not a simple count of characters. Right-hand labels here
                    // name the TK signal before the port (TK7/PA0/INT0), the reverse of the left
                    // side. A text search for a port name has to allow either order.
                    mySB.AppendLine(@"\　　　　                  ______　   _____");
                    mySB.AppendLine(@"\  PB7/CS/CIN-/PWMTM2/TK4  ┨1 ● \---/  10┠   TK11/PB0/INT1/PWMTM2");
                    mySB.AppendLine(@"\                VDD/AVDD  ┨2            9┠   GND/AGND");
                    mySB.AppendLine(@"\          PA7/CS/TK10/X1  ┨3            8┠   TK7/PA0/INT0");
                    mySB.AppendLine(@"\              PA6/TK8/X2  ┨4            7┠   TK6/PA4");
                    mySB.AppendLine(@"\PA5/INT0/PRSTB/TK9/PWMTM3 ┨5            6┠   TK5/PA3/PWMTM2");
                    mySB.AppendLine(@"\                          ┗━━━━━━━━━━━━━━┛");
                    mySB.AppendLine(@"\						PFC161-EY10(ESSOP10-150mil)");
                }
                else if (pack == "U06")
                {
                    // Six-pin drawing with the plain underscore top edge and the full-length
                    // bottom edge also used by PMS164 and PMS161, not the narrower frame of this
                    // chip's SOP keys. PA6 and PA7 share the pin-4 label; six lines are appended.
                    mySB.AppendLine(@"\                          __________________");
                    mySB.AppendLine(@"\                 TK6/PA4  ┨1              6┠   TK5/PA3/PWMTM2");
                    mySB.AppendLine(@"\                GND/AGND  ┨2              5┠   VDD/AVDD");
                    mySB.AppendLine(@"\PA5/INT0/PRSTB/TK9/PWMTM3 ┨3              4┠   PA6/PA7/CS");
                    mySB.AppendLine(@"\                          ┗━━━━━━━━━━━━━━━━┛");
                    mySB.AppendLine(@"\                       PFC161-U06(SOT-6 60mil)");
                }
                else if (pack == "2N08")
                {
                    // Last PFC161 key, with seven lines. PB0 sits on pin 3 and PB7 on pin 4, the
                    // same positions as in the PMS164 "2N08" drawing. Among this chip's keys, PB7
                    // appears only here and in "EY10".
                    mySB.AppendLine(@"\                          __________________");
                    mySB.AppendLine(@"\                 TK6/PA4  ┨1              8┠   TK5/PA3/PWMTM2");
                    mySB.AppendLine(@"\                GND/AGND  ┨2              7┠   PA5/INT0/PRSTB/TK9/PWMTM3");
                    mySB.AppendLine(@"\    TK11/PB0/INT1/PWMTM2  ┨3              6┠   PA6/PA7/CS");
                    mySB.AppendLine(@"\       PB7/CS/PWMTM2/TK4  ┨4              5┠   VDD/AVDD");
                    mySB.AppendLine(@"\                          ┗━━━━━━━━━━━━━━━━┛");
                    mySB.AppendLine(@"\                       PFC161-2N08(DFN-2*2mm)");
                }
            }
            else if (chip == "PGC464")
            {
                // Branch for chip "PGC464". Each key names two outlines joined by a slash
                // ("S08/D08", "S14/D14", "S16/D16", "S20/H20", "S24/D24", "S28/D28"), and the
                // whole string is the key. So ("PGC464", "S08") and ("PGC464", "D08") both return
                // "". The drawings switch to double-line box characters and put a spacer row of ║
                // edges between pin rows. The caption prints one line per outline named in the
                // key.
                if (pack == "S08/D08")
                {
                    // Thirteen lines for eight pins. There are two header lines, four pin rows
                    // each followed by a spacer (eight lines), the bottom edge, and two caption
                    // lines. The frame is positioned with tab characters inside the verbatim
                    // strings, so the ║, ╣ and ╠ columns line up only under one fixed tab width.
                    // Replacing a tab with spaces in a single row shifts that row alone.
                    mySB.AppendLine(@"\				╔═══════════════════════╗");
                    // The second header row draws ● at the pin-1 corner and ╰╯ at the top centre.
                    // Similar header strings are repeated in most double-line blocks in this
                    // method. Changing the frame style means editing each copy, and the copies
                    // differ slightly in tabs from chip to chip.
                    mySB.AppendLine(@"\				║●			╰╯	        ║");
                    mySB.AppendLine(@"\ 	   VDD/AVDD ╣1					   8╠ GND/AGND");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	    TK8/PA6 ╣2					   7╠ PA4/TK6");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	   TK17/PA5	╣3					   6╠ PA3/TK5");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	    TK4/PB7	╣4			    	   5╠ PB1/TK12");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\				╚═══════════════════════╝");
                    mySB.AppendLine(@"\						PGC464 - S08");
                    mySB.AppendLine(@"\						PGC464 - D08");
                }
                else if (pack == "S14/D14")
                {
                    // Fourteen pins in seven rows give 2 + 14 + 1 + 2 = 19 lines. VDD/AVDD is on
                    // pin 1 and GND/AGND on pin 14, the same corners as in "S08/D08" and
                    // "S16/D16". The keys for twenty pins and more move the supply pair to pins 2
                    // and N - 1, for example 2 and 19.
                    mySB.AppendLine(@"\				╔═══════════════════════╗");
                    mySB.AppendLine(@"\				║●			╰╯	        ║");
                    mySB.AppendLine(@"\ 	   VDD/AVDD ╣1					  14╠ GND/AGND");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	    CS0/PA7	╣2					  13╠ PA0/TK7");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	    TK8/PA6	╣3					  12╠ PA4/TK6");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	   TK17/PA5	╣4			    	  11╠ PA3/TK5");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	    TK4/PB7	╣5					  10╠ PB3/TK10");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	    TK1/PB4	╣6					   9╠ PB1/TK12");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	    TK2/PB5	╣7					   8╠ PB0/TK11");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\				╚═══════════════════════╝");
                    mySB.AppendLine(@"\						PGC464 - S14");
                    mySB.AppendLine(@"\						PGC464 - D14");
                }
                else if (pack == "S16/D16")
                {
                    // Repeats the seven "S14/D14" rows and adds an eighth pair: TK3/PB6 on pin 8
                    // with PB2/TK9 on pin 9. The right-hand side is renumbered downward from 16.
                    // That makes 2 + 16 + 1 + 2 = 21 lines.
                    mySB.AppendLine(@"\				╔═══════════════════════╗");
                    mySB.AppendLine(@"\				║●			╰╯	        ║");
                    mySB.AppendLine(@"\ 	   VDD/AVDD ╣1					  16╠ GND/AGND");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	    CS0/PA7	╣2					  15╠ PA0/TK7");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	    TK8/PA6	╣3					  14╠ PA4/TK6");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	   TK17/PA5	╣4			    	  13╠ PA3/TK5");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	    TK4/PB7	╣5					  12╠ PB3/TK10");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	    TK1/PB4	╣6					  11╠ PB1/TK12");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	    TK2/PB5	╣7					  10╠ PB0/TK11");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	    TK3/PB6	╣8					   9╠ PB2/TK9");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\				╚═══════════════════════╝");
                    mySB.AppendLine(@"\						PGC464 - S16");
                    mySB.AppendLine(@"\						PGC464 - D16");
                }
                else if (pack == "S20/H20")
                {
                    // Twenty pins in ten rows give 2 + 20 + 1 + 2 = 25 lines. PC2 on pin 1 and PC1
                    // on pin 20 push the supply pair down one row. The left pin-6 label
                    // "TK17/CS1/PA5" is written directly against ╣ with no tab, unlike the rows
                    // around it.
                    mySB.AppendLine(@"\				╔═══════════════════════╗");
                    mySB.AppendLine(@"\				║●			╰╯	        ║");
                    mySB.AppendLine(@"\ 	   TK16/PC2 ╣1					  20╠ PC1/TK18");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	   AVDD/VDD	╣2					  19╠ GND/AGND");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	   TK19/PC3	╣3					  18╠ PC0/TK15");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	    CS0/PA7	╣4					  17╠ PA0/TK7");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	    TK8/PA6	╣5			    	  16╠ PA4/TK6");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\  TK17/CS1/PA5╣6					  15╠ PA3/TK5");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	    TK4/PB7	╣7					  14╠ PB3/TK10");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	    TK1/PB4	╣8					  13╠ PB1/TK12");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	    TK2/PB5	╣9					  12╠ PB0/TK11");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\		TK3/PB6	╣10				      11╠ PB2/TK9");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\				╚═══════════════════════╝");
                    mySB.AppendLine(@"\						PGC464 - S20");
                    mySB.AppendLine(@"\						PGC464 - H20");
                }
                else if (pack == "S24/D24")
                {
                    // Twenty-four pins in twelve rows give 2 + 24 + 1 + 2 = 29 lines. This key and
                    // the 28-pin key add the PC4/PC5 pair on row 4 and PA2/PA1 on row 7, and show
                    // X1 and X2 in the PA7 and PA6 labels.
                    mySB.AppendLine(@"\				╔═══════════════════════╗");
                    mySB.AppendLine(@"\				║●			╰╯	        ║");
                    mySB.AppendLine(@"\ 	   TK16/PC2 ╣1					  24╠ PC1/TK18");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	   AVDD/VDD	╣2					  23╠ GND/AGND");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	   TK19/PC3	╣3					  22╠ PC0/TK15");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	   TK20/PC4	╣4			    	  21╠ PC5/TK21");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	  CS/X1/PA7	╣5					  20╠ PA0/TK7");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	 TK8/X2/PA6	╣6					  19╠ PA4/TK6");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	   TK14/PA2	╣7					  18╠ PA1/TK13");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	TK17/CS/PA5	╣8					  17╠ PA3/TK5");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\		TK4/PB7	╣9					  16╠ PB3/TK10");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\		TK1/PB4	╣10				      15╠ PB1/TK12");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\  	TK2/PB5 ╣11			  	      14╠ PB0/TK11");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\		TK3/PB6	╣12				      13╠ PB2/TK9");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\				╚═══════════════════════╝");
                    mySB.AppendLine(@"\						PGC464 - S24");
                    mySB.AppendLine(@"\						PGC464 - D24");
                }
                else if (pack == "S28/D28")
                {
                    // Twenty-eight pins in fourteen rows give 2 + 28 + 1 + 2 = 33 lines, the
                    // longest block in this method. Row 11 adds PC6 and PC7, and row 13 adds PD0
                    // and PD1.
                    mySB.AppendLine(@"\				╔═══════════════════════╗");
                    mySB.AppendLine(@"\				║●			╰╯	        ║");
                    mySB.AppendLine(@"\ 	   TK16/PC2 ╣1					  28╠ PC1/TK18");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	   AVDD/VDD	╣2					  27╠ GND/AGND");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	   TK19/PC3	╣3					  26╠ PC0/TK15");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	   TK20/PC4	╣4			    	  25╠ PC5/TK21");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	  CS/X1/PA7	╣5					  24╠ PA0/TK7");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	 TK8/X2/PA6	╣6					  23╠ PA4/TK6");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	   TK14/PA2	╣7					  22╠ PA1/TK13");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	TK17/CS/PA5	╣8					  21╠ PA3/TK5");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\		TK4/PB7	╣9					  20╠ PB3/TK10");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\		TK1/PB4	╣10				      19╠ PB1/TK12");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\     TK22/PC6 ╣11			  	      18╠ PC7/TK23");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\		TK2/PB5	╣12				      17╠ PB0/TK11");
                    mySB.AppendLine(@"\				║						║");
                    // The ★ characters on this row are plain text inside the labels. They reach
                    // the output exactly as typed, like every other glyph in these strings.
                    mySB.AppendLine(@"\ 	  ★TK0/PD0	╣13			  	      16╠ PD1★");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\		TK3/PB6	╣14				      15╠ PB2/TK9");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\				╚═══════════════════════╝");
                    mySB.AppendLine(@"\						PGC464 - S28");
                    mySB.AppendLine(@"\						PGC464 - D28");
                }
            }
            else if (chip == "PFC460")
            {
                // Branch for chip "PFC460", whose keys are "S08", "S14", "S16", "S20/H20/T20",
                // "S24" and "S28/T28". Several name a single outline, unlike the PGC464 keys, so
                // ("PFC460", "S08/D08") returns "" even though ("PGC464", "S08/D08") draws. Each
                // block shows the same label on each pin number as the PGC464 block with the same
                // pin count.
                if (pack == "S08")
                {
                    // Twelve lines: two header lines, eight pin and spacer lines, the bottom edge
                    // and one caption. That is one fewer than PGC464 "S08/D08", because this key
                    // names one outline.
                    mySB.AppendLine(@"\				╔═══════════════════════╗");
                    mySB.AppendLine(@"\				║●			╰╯	        ║");
                    mySB.AppendLine(@"\ 	   VDD/AVDD ╣1					   8╠ GND/AGND");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	    TK8/PA6 ╣2					   7╠ PA4/TK6");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	   TK17/PA5	╣3					   6╠ PA3/TK5");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	    TK4/PB7	╣4			    	   5╠ PB1/TK12");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\				╚═══════════════════════╝");
                    mySB.AppendLine(@"\						PFC460 - S08");
                }
                else if (pack == "S14")
                {
                    mySB.AppendLine(@"\				╔═══════════════════════╗");
                    mySB.AppendLine(@"\				║●			╰╯	        ║");
                    mySB.AppendLine(@"\ 	   VDD/AVDD ╣1					  14╠ GND/AGND");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	    CS0/PA7	╣2					  13╠ PA0/TK7");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	    TK8/PA6	╣3					  12╠ PA4/TK6");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	   TK17/PA5	╣4			    	  11╠ PA3/TK5");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	    TK4/PB7	╣5					  10╠ PB3/TK10");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	    TK1/PB4	╣6					   9╠ PB1/TK12");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	    TK2/PB5	╣7					   8╠ PB0/TK11");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\				╚═══════════════════════╝");
                    mySB.AppendLine(@"\						PFC460 - S14");
                }
                else if (pack == "S16")
                {
                    mySB.AppendLine(@"\				╔═══════════════════════╗");
                    mySB.AppendLine(@"\				║●			╰╯	        ║");
                    mySB.AppendLine(@"\ 	   VDD/AVDD ╣1					  16╠ GND/AGND");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	    CS0/PA7	╣2					  15╠ PA0/TK7");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	    TK8/PA6	╣3					  14╠ PA4/TK6");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	   TK17/PA5	╣4			    	  13╠ PA3/TK5");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	    TK4/PB7	╣5					  12╠ PB3/TK10");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	    TK1/PB4	╣6					  11╠ PB1/TK12");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	    TK2/PB5	╣7					  10╠ PB0/TK11");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	    TK3/PB6	╣8					   9╠ PB2/TK9");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\				╚═══════════════════════╝");
                    mySB.AppendLine(@"\						PFC460 - S16");
                }
                else if (pack == "S20/H20/T20")
                {
                    // Three outlines in one key give three caption lines, so this block has 2 + 20
                    // + 1 + 3 = 26 lines, one more than PGC464 "S20/H20".
                    mySB.AppendLine(@"\				╔═══════════════════════╗");
                    mySB.AppendLine(@"\				║●			╰╯	        ║");
                    mySB.AppendLine(@"\ 	   TK16/PC2 ╣1					  20╠ PC1/TK18");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	   AVDD/VDD	╣2					  19╠ GND/AGND");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	   TK19/PC3	╣3					  18╠ PC0/TK15");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	    CS0/PA7	╣4					  17╠ PA0/TK7");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	    TK8/PA6	╣5			    	  16╠ PA4/TK6");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\ TK17/CS1/PA5 ╣6					  15╠ PA3/TK5");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	    TK4/PB7	╣7					  14╠ PB3/TK10");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	    TK1/PB4	╣8					  13╠ PB1/TK12");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	    TK2/PB5	╣9					  12╠ PB0/TK11");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\		TK3/PB6	╣10				      11╠ PB2/TK9");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\				╚═══════════════════════╝");
                    mySB.AppendLine(@"\						PFC460 - S20");
                    mySB.AppendLine(@"\						PFC460 - H20");
                    mySB.AppendLine(@"\						PFC460 - T20");
                }
                else if (pack == "S24")
                {
                    // Twenty-four pins with a single caption give 2 + 24 + 1 + 1 = 28 lines.
                    mySB.AppendLine(@"\				╔═══════════════════════╗");
                    mySB.AppendLine(@"\				║●			╰╯	        ║");
                    mySB.AppendLine(@"\ 	   TK16/PC2 ╣1					  24╠ PC1/TK18");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	   AVDD/VDD	╣2					  23╠ GND/AGND");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	   TK19/PC3	╣3					  22╠ PC0/TK15");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	   TK20/PC4	╣4			    	  21╠ PC5/TK21");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	  CS/X1/PA7	╣5					  20╠ PA0/TK7");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	 TK8/X2/PA6	╣6					  19╠ PA4/TK6");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	   TK14/PA2	╣7					  18╠ PA1/TK13");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	TK17/CS/PA5	╣8					  17╠ PA3/TK5");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\		TK4/PB7	╣9					  16╠ PB3/TK10");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\		TK1/PB4	╣10				      15╠ PB1/TK12");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\  	TK2/PB5	╣11			  	      14╠ PB0/TK11");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\		TK3/PB6	╣12				      13╠ PB2/TK9");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\				╚═══════════════════════╝");
                    mySB.AppendLine(@"\						PFC460 - S24");
                }
                else if (pack == "S28/T28")
                {
                    // Two captions give 2 + 28 + 1 + 2 = 33 lines. Row 13 carries the ★-marked PD0
                    // and PD1 labels as literal text, as in the PGC464 block.
                    mySB.AppendLine(@"\				╔═══════════════════════╗");
                    mySB.AppendLine(@"\				║●			╰╯	        ║");
                    mySB.AppendLine(@"\ 	   TK16/PC2 ╣1					  28╠ PC1/TK18");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	   AVDD/VDD	╣2					  27╠ GND/AGND");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	   TK19/PC3	╣3					  26╠ PC0/TK15");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	   TK20/PC4	╣4			    	  25╠ PC5/TK21");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	  CS/X1/PA7	╣5					  24╠ PA0/TK7");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	 TK8/X2/PA6	╣6					  23╠ PA4/TK6");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	   TK14/PA2	╣7					  22╠ PA1/TK13");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	TK17/CS/PA5	╣8					  21╠ PA3/TK5");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\		TK4/PB7	╣9					  20╠ PB3/TK10");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\		TK1/PB4	╣10				      19╠ PB1/TK12");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\     TK22/PC6 ╣11			  	      18╠ PC7/TK23");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\		TK2/PB5	╣12				      17╠ PB0/TK11");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\ 	  ★TK0/PD0	╣13			  	      16╠ PD1★");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\		TK3/PB6	╣14				      15╠ PB2/TK9");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\				╚═══════════════════════╝");
                    mySB.AppendLine(@"\						PFC460 - S28");
                    mySB.AppendLine(@"\						PFC460 - T28");
                }
            }
            else if (chip == "PMS163")
            {
                // Branch for chip "PMS163", whose keys are "S16A", "S16B", "S16C", "S14",
                // "1J16A/2J16A", "M10", "4N10", "S08" and "U06". These double-line frames start
                // with three tabs before ╔ instead of four. Left labels put the port first
                // (PA7/TK3), while most right labels put it after the TK name (TK4/PA0/CS1).
                if (pack == "S16A")
                {
                    // Twenty lines: two header lines, sixteen pin and spacer lines, the bottom
                    // edge, and one caption with the outline in parentheses.
                    mySB.AppendLine(@"\			╔═══════════════════════╗");
                    mySB.AppendLine(@"\			║●			╰╯	        ║");
                    mySB.AppendLine(@"\ VDD/AVDD ╣1					  16╠ GND/AGND");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\  PA7/TK3	╣2					  15╠ TK4/PA0/CS1");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\  PA6/CS0	╣3					  14╠ TK1/PA4");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\  PA5/TK2	╣4			    	  13╠ TK0/PA3");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\  PB7/TK9	╣5					  12╠ TK5/PB3");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\ PB4/TK10	╣6					  11╠ TK6/PB1");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\ PB5/TK11	╣7					  10╠ TK7/PB0");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\ PB6/TK12	╣8					   9╠ TK8/PB2");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\			╚═══════════════════════╝");
                    mySB.AppendLine(@"\			PMS163-S16A(SOP16A-150mil)");
                }
                else if (pack == "S16B")
                {
                    // Differs from "S16A" only on pins 1 and 16, where GND/AGND and VDD/AVDD trade
                    // places. Every other pin row is the same string, so a wrong suffix still
                    // produces a plausible drawing with the supply pins reversed.
                    mySB.AppendLine(@"\			╔═══════════════════════╗");
                    mySB.AppendLine(@"\			║●			╰╯	        ║");
                    mySB.AppendLine(@"\ GND/AGND ╣1					  16╠ VDD/AVDD");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\  PA7/TK3	╣2					  15╠ TK4/PA0/CS1");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\  PA6/CS0	╣3					  14╠ TK1/PA4");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\  PA5/TK2	╣4			    	  13╠ TK0/PA3");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\  PB7/TK9	╣5					  12╠ TK5/PB3");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\ PB4/TK10	╣6					  11╠ TK6/PB1");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\ PB5/TK11	╣7					  10╠ TK7/PB0");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\ PB6/TK12	╣8					   9╠ TK8/PB2");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\			╚═══════════════════════╝");
                    mySB.AppendLine(@"\			PMS163-S16B(SOP16B-150mil)");
                }
                else if (pack == "S16C")
                {
                    // Same sixteen signals as "S16A" in a different pin order. VDD/AVDD and
                    // GND/AGND sit on pins 11 and 10 instead of 1 and 16, PB5 takes pin 1, and PA0
                    // takes pin 9.
                    mySB.AppendLine(@"\			╔═══════════════════════╗");
                    mySB.AppendLine(@"\			║●			╰╯	        ║");
                    mySB.AppendLine(@"\  PB5/TK11 ╣1					  16╠ TK10/PB4");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\  PB2/TK8	╣2					  15╠ TK9/PB7");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\ PB6/TK12	╣3					  14╠ TK2/PA5");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\  PB0/TK7	╣4			    	  13╠ CS0/PA6");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\  PB1/TK6	╣5					  12╠ TK3/PA7");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\ PB3/TK5	╣6					  11╠ VDD/AVDD");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\ PA3/TK0	╣7					  10╠ GND/AGND");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\ PA4/TK1	╣8					   9╠ TK4/PA0/CS1");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\			╚═══════════════════════╝");
                    mySB.AppendLine(@"\			PMS163-S16C(SOP16C-150mil)");
                }
                else if (pack == "S14")
                {
                    // Fourteen pins: the left side repeats "S16A" pins 1 to 7, and the right side
                    // is renumbered downward from 14. The PB6 and PB2 pair of "S16A" does not
                    // appear. That gives 2 + 14 + 1 + 1 = 18 lines.
                    mySB.AppendLine(@"\			╔═══════════════════════╗");
                    mySB.AppendLine(@"\			║●			╰╯	        ║");
                    mySB.AppendLine(@"\ VDD/AVDD ╣1					  14╠ GND/AGND");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\  PA7/TK3	╣2					  13╠ TK4/PA0/CS1");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\  PA6/CS0	╣3					  12╠ TK1/PA4");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\  PA5/TK2	╣4			    	  11╠ TK0/PA3");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\  PB7/TK9	╣5					  10╠ TK5/PB3");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\ PB4/TK10	╣6					   9╠ TK6/PB1");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\ PB5/TK11	╣7					   8╠ TK7/PB0");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\			╚═══════════════════════╝");
                    mySB.AppendLine(@"\			PMS163-S14(SOP14-150mil)");
                }
                else if (pack == "1J16A/2J16A")
                {
                    // This key holds two outlines, and the drawing lists only pin numbers, with no
                    // signal names. Numbering runs 1 to 4 down the left, 5 to 8 along the bottom,
                    // 9 to 12 up the right and 13 to 16 right-to-left across the top, counting
                    // anticlockwise from the ● corner. Thirteen lines are appended, including one
                    // caption per outline.
                    mySB.AppendLine(@"\			╔═══════════════════════╗");
                    mySB.AppendLine(@"\			║● 16	 15	  14	13	║");
                    mySB.AppendLine(@"\   	    ║1					  12║");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\   	    ║2					  11║");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\   	    ║3					  10║");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\   	    ║4			    	   9║");
                    mySB.AppendLine(@"\			║ 	 5 	  6	   7	8	║");
                    mySB.AppendLine(@"\			╚═══════════════════════╝");
                    mySB.AppendLine(@"\			PMS163-2J16A(QFN4*4-16P-0.65pitch)");
                    mySB.AppendLine(@"\			PMS163-1J16A(QFN3*3-16P-0.5pitch)");
                }
                else if (pack == "M10")
                {
                    // Ten pins in five rows give 2 + 10 + 1 + 1 = 14 lines. VDD/AVDD and GND/AGND
                    // stay on pin 1 and the last pin, as in "S16A".
                    mySB.AppendLine(@"\			╔═══════════════════════╗");
                    mySB.AppendLine(@"\			║●			╰╯	        ║");
                    mySB.AppendLine(@"\ VDD/AVDD ╣1					  10╠ GND/AGND");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\  PA6/CS0	╣2					   9╠ TK4/PA0/CS1");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\  PA5/TK2	╣3					   8╠ TK1/PA4");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\  PB7/TK9	╣4			    	   7╠ TK0/PA3");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\ PB4/TK10	╣5					   6╠ TK6/PB1");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\			╚═══════════════════════╝");
                    mySB.AppendLine(@"\			PMS163-M10(MSOP10-118mil)");
                }
                else if (pack == "4N10")
                {
                    // Same five pin rows as "M10". Only the header, which has no ╰╯ glyph, and the
                    // caption differ.
                    mySB.AppendLine(@"\			╔═══════════════════════╗");
                    mySB.AppendLine(@"\			║●		  			    ║");
                    mySB.AppendLine(@"\ VDD/AVDD ╣1					  10╠ GND/AGND");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\  PA6/CS0	╣2					   9╠ TK4/PA0/CS1");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\  PA5/TK2	╣3					   8╠ TK1/PA4");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\  PB7/TK9	╣4			    	   7╠ TK0/PA3");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\ PB4/TK10	╣5					   6╠ TK6/PB1");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\			╚═══════════════════════╝");
                    mySB.AppendLine(@"\			PMS163-4N10(DNF3*3-10P-0.5pitch)");
                }
                else if (pack == "S08")
                {
                    // Eight pins: the first four left rows of "M10", with the right side
                    // renumbered 8 to 5 and PA0 dropped. The bottom-edge string ends with a
                    // trailing space, which becomes part of the returned text.
                    mySB.AppendLine(@"\			╔═══════════════════════╗");
                    mySB.AppendLine(@"\			║●			╰╯	        ║");
                    mySB.AppendLine(@"\ VDD/AVDD ╣1					   8╠ GND/AGND");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\  PA6/CS0	╣2					   7╠ TK1/PA4");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\  PA5/TK2	╣3					   6╠ TK0/PA3");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\  PB7/TK9	╣4			    	   5╠ TK6/PB1");
                    mySB.AppendLine(@"\			║						║");
                    // The space after ╝ is inside the literal, so this line of output is one
                    // character longer than the matching line in "M10".
                    mySB.AppendLine(@"\			╚═══════════════════════╝ ");
                    mySB.AppendLine(@"\			PMS163-S08(SOP8-150mil)");
                }
                else if (pack == "U06")
                {
                    // Three pin rows give 2 + 6 + 1 + 1 = 10 lines, again with a trailing space
                    // after the bottom edge. This is the last PMS163 key tested, so any other pack
                    // value for this chip returns "".
                    mySB.AppendLine(@"\			╔═══════════════════════╗");
                    mySB.AppendLine(@"\			║●			╰╯	        ║");
                    mySB.AppendLine(@"\  PA4/TK1 ╣1					   8╠ TK0/PA3");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\ GND/AGND	╣2					   7╠ VDD/AVDD");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\  PA6/CS0	╣3					   6╠ TK2/PA5");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\			╚═══════════════════════╝ ");
                    mySB.AppendLine(@"\			PMS163-U06(SOT23-6 60mil)");
                }
            }
            else if (chip == "PMS160")
            {
                // Branch for chip "PMS160", whose keys are "S08A", "S08B", "2N08A", "2N08B",
                // "2N06" and "U06A". Supply pins are labelled plain VDD and GND instead of the
                // paired VDD/AVDD and GND/AGND, so a search for "AVDD" finds nothing in these
                // drawings. Left labels end with the port (…/PA7), and most right labels start
                // with it.
                if (pack == "S08A")
                {
                    // Twelve lines: two header lines, four pin rows with spacers, the bottom edge
                    // and the caption. The frame lines are indented by six tabs, and each left
                    // label plus its own tabs and spaces has to reach the same ╣ column.
                    mySB.AppendLine(@"\						╔═══════════════════╗");
                    mySB.AppendLine(@"\						║●	 	 ╰╯	        ║");
                    mySB.AppendLine(@"\			   		VDD ╣1				   8╠ GND");
                    mySB.AppendLine(@"\						║					║");
                    mySB.AppendLine(@"\		  LPWM2/TK5/PA7	╣2				   7╠ PA0/TK0/INT0/LPWM2/CMPO");
                    mySB.AppendLine(@"\						║					║");
                    mySB.AppendLine(@"\		   CIN-/TK4/PA6	╣3				   6╠ PA4/TK2/PWM1/LPWM1/CIN+/CIN-");
                    mySB.AppendLine(@"\						║					║");
                    mySB.AppendLine(@"\   PRSTB/INT0/TK3/PA5	╣4			   	   5╠ PA3/TK1/PWM1/LPWM0/CIN-");
                    mySB.AppendLine(@"\						║					║");
                    mySB.AppendLine(@"\						╚═══════════════════╝");
                    mySB.AppendLine(@"\					   PMS160-S08A(SOP8-150mil)");
                }
                else if (pack == "S08B")
                {
                    // Reorders the same eight signals as "S08A". PA5 moves to pin 1, VDD and GND
                    // to pins 3 and 4, PA4 to pin 8 and PA0 to pin 6.
                    mySB.AppendLine(@"\						╔═══════════════════╗");
                    mySB.AppendLine(@"\						║●	 	  ╰╯        ║");
                    mySB.AppendLine(@"\   PRSTB/INT0/TK3/PA5 ╣1				   8╠ PA4/TK2/PWM1/LPWM1/CIN+/CIN-");
                    mySB.AppendLine(@"\						║					║");
                    mySB.AppendLine(@"\		  LPWM2/TK5/PA7	╣2				   7╠ PA3/TK1/PWM1/LPWM0/CIN-");
                    mySB.AppendLine(@"\						║					║");
                    mySB.AppendLine(@"\			   		VDD	╣3				   6╠ PA0/TK0/INT0/LPWM2/CMPO");
                    mySB.AppendLine(@"\						║					║");
                    mySB.AppendLine(@"\			   		GND	╣4			   	   5╠ PA6/CIN-/TK4");
                    mySB.AppendLine(@"\						║					║");
                    mySB.AppendLine(@"\						╚═══════════════════╝ ");
                    mySB.AppendLine(@"\					   PMS160-S08B(SOP8-150mil)");
                }
                else if (pack == "2N08A")
                {
                    // The DFN frames for this chip are indented by eight tabs, two more than the
                    // SOP frames. The 28-character pin-1 label CIN-/CIN+/LPWM1/PWM1/TK2/PA4 is
                    // preceded by a single space and runs straight into ╣. PA5 on pin 7 carries a
                    // VPP label that the SOP keys of this chip do not show.
                    mySB.AppendLine(@"\								╔═══════════════════╗");
                    mySB.AppendLine(@"\		  						║●	 	  ╰╯        ║");
                    mySB.AppendLine(@"\ CIN-/CIN+/LPWM1/PWM1/TK2/PA4 ╣1				   8╠ PA3/TK1/PWM1/LPWM0/CIN-");
                    mySB.AppendLine(@"\								║					║");
                    mySB.AppendLine(@"\					   		GND	╣2				   7╠ PA5/TK3/INT0/PRSTB/VPP");
                    mySB.AppendLine(@"\								║					║");
                    mySB.AppendLine(@"\	    CMPO/LPWM2/INT0/TK0/PA0	╣3				   6╠ PA6/CIN-/TK4");
                    mySB.AppendLine(@"\								║					║");
                    mySB.AppendLine(@"\	  	  		  LPWM2/TK5/PA7	╣4			   	   5╠ VDD");
                    mySB.AppendLine(@"\								║					║");
                    mySB.AppendLine(@"\								╚═══════════════════╝");
                    mySB.AppendLine(@"\							   PMS160-2N08A(DFN-2*2mm)");
                }
                else if (pack == "2N08B")
                {
                    // Shares pins 1, 2, 5 and 8 with "2N08A". Pins 3, 4, 6 and 7 carry PA5, PA6,
                    // PA7 and PA0 instead of PA0, PA7, PA6 and PA5.
                    mySB.AppendLine(@"\								╔═══════════════════╗");
                    mySB.AppendLine(@"\		  						║●	 	  ╰╯        ║");
                    mySB.AppendLine(@"\ CIN-/CIN+/LPWM1/PWM1/TK2/PA4 ╣1				   8╠ PA3/TK1/PWM1/LPWM0/CIN-");
                    mySB.AppendLine(@"\								║					║");
                    mySB.AppendLine(@"\					   		GND	╣2				   7╠ PA0/TK0/INT0/LPWM2/CMPO");
                    mySB.AppendLine(@"\								║					║");
                    mySB.AppendLine(@"\  		 PRSTB/INT0/TK3/PA5	╣3				   6╠ PA7/TK5/LPWM2");
                    mySB.AppendLine(@"\								║					║");
                    mySB.AppendLine(@"\				   CIN-/TK4/PA6	╣4			   	   5╠ VDD");
                    mySB.AppendLine(@"\								║					║");
                    mySB.AppendLine(@"\								╚═══════════════════╝ ");
                    mySB.AppendLine(@"\							   PMS160-2N08B(DFN-2*2mm)");
                }
                else if (pack == "2N06")
                {
                    // Six pins in three rows, pairing 1 with 6, 2 with 5 and 3 with 4, give 2 + 6
                    // + 1 + 1 = 10 lines.
                    mySB.AppendLine(@"\								╔═══════════════════╗");
                    mySB.AppendLine(@"\		  						║●	 	  ╰╯	    ║");
                    mySB.AppendLine(@"\ CIN-/CIN+/LPWM1/PWM1/TK2/PA4 ╣1				   6╠ PA5/TK3/INT0/PRSTB/VPP");
                    mySB.AppendLine(@"\								║					║");
                    mySB.AppendLine(@"\					   		GND	╣2				   5╠ PA6/CIN-/TK4");
                    mySB.AppendLine(@"\								║					║");
                    mySB.AppendLine(@"\  	CIN-/LPWM0/PWM1/TK1/PA3	╣3				   4╠ VDD");
                    mySB.AppendLine(@"\								║					║");
                    mySB.AppendLine(@"\								╚═══════════════════╝");
                    mySB.AppendLine(@"\							    PMS160-2N06(DFN-2*2mm)");
                }
                else if (pack == "U06A")
                {
                    // Same six signals as "2N06", but PA5 and PA3 trade pins 3 and 6, and VDD and
                    // PA6 trade pins 4 and 5. This is the last PMS160 key tested.
                    mySB.AppendLine(@"\								╔═══════════════════╗");
                    mySB.AppendLine(@"\		  						║●	 	  ╰╯        ║");
                    mySB.AppendLine(@"\ CIN-/CIN+/LPWM1/PWM1/TK2/PA4 ╣1				   6╠ PA3/TK1/PWM1/LPWM0/CIN-");
                    mySB.AppendLine(@"\								║					║");
                    mySB.AppendLine(@"\					   		GND	╣2				   5╠ VDD");
                    mySB.AppendLine(@"\								║					║");
                    mySB.AppendLine(@"\  		 PRSTB/INT0/TK3/PA5	╣3				   4╠ PA6/CIN-/TK4");
                    mySB.AppendLine(@"\								║					║");
                    mySB.AppendLine(@"\								╚═══════════════════╝");
                    mySB.AppendLine(@"\							    PMS160-U06A(DFN-2*2mm)");
                }
            }
            else if (chip == "PMS160B")
            {
                // Branch for chip "PMS160B", whose keys are "S08A", "S08B", "2N08A", "2N08B",
                // "2N06A" and "U06A". The chip test is exact, so "PMS160B" is not caught by the
                // "PMS160" branch above even though that string is its prefix. Several left labels
                // here start with VPP where the PMS160 "S08B", "2N08B" and "U06A" labels begin at
                // PRSTB.
                if (pack == "S08A")
                {
                    // Pin rows are the same strings as PMS160 "S08A"; only the caption names the B
                    // chip. An edit to the pin data in one block has to be made in the other as
                    // well.
                    mySB.AppendLine(@"\						╔═══════════════════╗");
                    mySB.AppendLine(@"\						║●	 	 ╰╯	        ║");
                    mySB.AppendLine(@"\			   		VDD ╣1				   8╠ GND");
                    mySB.AppendLine(@"\						║					║");
                    mySB.AppendLine(@"\		  LPWM2/TK5/PA7	╣2				   7╠ PA0/TK0/INT0/LPWM2/CMPO");
                    mySB.AppendLine(@"\						║					║");
                    mySB.AppendLine(@"\		   CIN-/TK4/PA6	╣3				   6╠ PA4/TK2/PWM1/LPWM1/CIN+/CIN-");
                    mySB.AppendLine(@"\						║					║");
                    mySB.AppendLine(@"\   PRSTB/INT0/TK3/PA5	╣4			   	   5╠ PA3/TK1/PWM1/LPWM0/CIN-");
                    mySB.AppendLine(@"\						║					║");
                    mySB.AppendLine(@"\						╚═══════════════════╝");
                    mySB.AppendLine(@"\					   PMS160B-S08A(SOP8-150mil)");
                }
                else if (pack == "S08B")
                {
                    // Same pin order as PMS160 "S08B", with VPP added to the pin-1 label. The VDD
                    // and GND rows are indented with a different mix of tabs and spaces.
                    mySB.AppendLine(@"\						╔═══════════════════╗");
                    mySB.AppendLine(@"\						║●	 	 ╰╯	        ║");
                    mySB.AppendLine(@"\VPP/PRSTB/INT0/TK3/PA5 ╣1				   8╠ PA4/TK2/PWM1/LPWM1/CIN+/CIN-");
                    mySB.AppendLine(@"\						║					║");
                    mySB.AppendLine(@"\		  LPWM2/TK5/PA7	╣2				   7╠ PA3/TK1/PWM1/LPWM0/CIN-");
                    mySB.AppendLine(@"\						║					║");
                    mySB.AppendLine(@"\				   VDD	╣3				   6╠ PA0/TK0/INT0/LPWM2/CMPO");
                    mySB.AppendLine(@"\						║					║");
                    mySB.AppendLine(@"\				   GND	╣4			   	   5╠ PA6/CIN-/TK4");
                    mySB.AppendLine(@"\						║					║");
                    mySB.AppendLine(@"\						╚═══════════════════╝");
                    mySB.AppendLine(@"\					   PMS160B-S08B(SOP8-150mil)");
                }
                else if (pack == "2N08A")
                {
                    // Same pin order as PMS160 "2N08A"; the caption writes the outline as DFN8
                    // 2*2mm.
                    mySB.AppendLine(@"\								╔═══════════════════╗");
                    mySB.AppendLine(@"\								║●	 	 ╰╯	        ║");
                    mySB.AppendLine(@"\  CIN-/CIN+/LPWM1/PWM1/TK2/PA4 ╣1				   8╠ PA3/TK1/PWM1/LPWM0/CIN-");
                    mySB.AppendLine(@"\								║					║");
                    mySB.AppendLine(@"\						  	GND	╣2				   7╠ PA5/TK3/INT0/PRSTB/VPP");
                    mySB.AppendLine(@"\								║					║");
                    mySB.AppendLine(@"\		CMPO/LPWM2/INT0/TK0/PA0	╣3				   6╠ PA6/CIN-/TK4");
                    mySB.AppendLine(@"\								║					║");
                    mySB.AppendLine(@"\ 		  		  LPWM2/TK5/PA7 ╣4			   	   5╠ VDD");
                    mySB.AppendLine(@"\								║					║");
                    mySB.AppendLine(@"\								╚═══════════════════╝");
                    mySB.AppendLine(@"\							   PMS160B-2N08A(DFN8 2*2mm)");
                }
                else if (pack == "2N08B")
                {
                    // Same pin order as PMS160 "2N08B", with VPP leading the PA5 label on pin 3.
                    mySB.AppendLine(@"\								╔═══════════════════╗");
                    mySB.AppendLine(@"\								║●	 	 ╰╯	        ║");
                    mySB.AppendLine(@"\  CIN-/CIN+/LPWM1/PWM1/TK2/PA4 ╣1				   8╠ PA3/TK1/PWM1/LPWM0/CIN-");
                    mySB.AppendLine(@"\								║					║");
                    mySB.AppendLine(@"\						  	GND	╣2				   7╠ PA0/TK0/INT0/LPWM2/CMPO");
                    mySB.AppendLine(@"\								║					║");
                    mySB.AppendLine(@"\		VPP/PRSTB/INT0/TK3/PA5	╣3				   6╠ PA7/TK5/LPWM2");
                    mySB.AppendLine(@"\								║					║");
                    mySB.AppendLine(@"\				   CIN-/TK4/PA6 ╣4			   	   5╠ VDD");
                    mySB.AppendLine(@"\								║					║");
                    mySB.AppendLine(@"\								╚═══════════════════╝");
                    mySB.AppendLine(@"\							   PMS160B-2N08B(DFN8 2*2mm)");
                }
                else if (pack == "2N06A")
                {
                    // Three pin rows with the same signal pairs on each row as PMS160 "2N06" (PA4
                    // and PA5, GND and PA6, PA3 and VDD). That gives 2 + 6 + 1 + 1 = 10 lines.
                    mySB.AppendLine(@"\								╔═══════════════════╗");
                    mySB.AppendLine(@"\								║●	 	 ╰╯	        ║");
                    mySB.AppendLine(@"\  CIN-/CIN+/LPWM1/PWM1/TK2/PA4 ╣1				   8╠ PA5/TK3/INT0/PRSTB/VPP");
                    mySB.AppendLine(@"\								║					║");
                    mySB.AppendLine(@"\						  	GND	╣2				   7╠ PA6/CIN-/TK4");
                    mySB.AppendLine(@"\								║					║");
                    mySB.AppendLine(@"\ 		CIN-/LPWM0/PWM1/TK1/PA3 ╣4			   	   5╠ VDD");
                    mySB.AppendLine(@"\								║					║");
                    mySB.AppendLine(@"\								╚═══════════════════╝");
                    mySB.AppendLine(@"\							   PMS160B-2N06A(DFN6 2*2mm)");
                }
                else if (pack == "U06A")
                {
                    // Same signal pairs on each row as PMS160 "U06A", with VPP added to the PA5
                    // label. This is the last chip and package pair tested, so any pair not
                    // matched so far reaches the return with an empty builder.
                    mySB.AppendLine(@"\								╔═══════════════════╗");
                    mySB.AppendLine(@"\								║●	 	 ╰╯	        ║");
                    mySB.AppendLine(@"\  CIN-/CIN+/LPWM1/PWM1/TK2/PA4 ╣1				   8╠ PA3/TK1/PWM1/LPWM0/CIN-");
                    mySB.AppendLine(@"\								║					║");
                    mySB.AppendLine(@"\						  	GND	╣2				   7╠ VDD");
                    mySB.AppendLine(@"\								║					║");
                    mySB.AppendLine(@"\ 		 VPP/PRSTB/INT0/TK3/PA5 ╣4			   	   5╠ PA6/CIN-/TK4");
                    mySB.AppendLine(@"\								║					║");
                    mySB.AppendLine(@"\								╚═══════════════════╝");
                    mySB.AppendLine(@"\							   PMS160B-U06A(SOT23-6 60mil)");
                }
            }

            // ToString joins the appended lines into one string. Each AppendLine added
            // Environment.NewLine, so a matched drawing ends with a line break whose characters
            // follow the platform. With no match the builder is empty and "" is returned, never
            // null.
            return mySB.ToString();
        }

        /// <param name="chip">“√Ó∫≈</param>
        /// <param name="pack">∑‚◊∞√Ó∫≈</param>
        public string GetPackageView02(string chip, string pack)
        {
            // Returns the same kind of drawing as GetPackageView for chips "PMS164", "PMS161",
            // "PFC161", "PGC464", "PFC460", "PMS163" and "PMS160", using the same package keys and
            // the same exact, case-sensitive matching. "PMS160B" and any other chip string return
            // "". The frames are shorter: the heavy bottom edges and the double-line ═ runs have
            // roughly half as many segments. The pin rows mostly keep the text of the other
            // method, so pin-data edits belong in both.
            StringBuilder mySB = new StringBuilder();
            if (chip == "PMS164")
            {
                // Each underscore top edge in this method has one more leading space than its
                // GetPackageView counterpart, while the pin rows start in the same column as
                // before. The six lines of this "2N06" block pair pins 1 with 6, 2 with 5 and 3
                // with 4.
                if (pack == "2N06")
                {
                    mySB.AppendLine(@"\                           __________________");
                    mySB.AppendLine(@"\            PA4/TK6/CIN-  ┨1              6┠   PA5/INT0/PRSTB/VPP");
                    mySB.AppendLine(@"\                GND/AGND  ┨2              5┠   PA6/TK8/PA7/CS");
                    mySB.AppendLine(@"\       PA3/PWM1/TK5/CIN-  ┨3              4┠   VDD/AVDD");
                    // The bottom edge here is a run of eight heavy segments against sixteen in
                    // GetPackageView. This line and the shifted top edge are the only differences
                    // from that method's "2N06" block.
                    mySB.AppendLine(@"\                          ┗━━━━━━━━┛");
                    mySB.AppendLine(@"\                       PMS164-2N06(DFN-2*2mm)");
                }
                else if (pack == "U06")
                {
                    // Six lines with the same pin rows as the wide "U06" block. For "PMS164" the
                    // key is plain "U06", while the PMS161 branch below needs "U06A" or "U06B".
                    mySB.AppendLine(@"\                           __________________");
                    mySB.AppendLine(@"\            PA4/TK6/CIN-  ┨1              6┠   PA3/PWM1/TK5/CIN-");
                    mySB.AppendLine(@"\                GND/AGND  ┨2              5┠   VDD/AVDD");
                    mySB.AppendLine(@"\      PA5/INT0/PRSTB/VPP  ┨3              4┠   PA6/TK8/PA7/CS");
                    mySB.AppendLine(@"\                          ┗━━━━━━━━┛");
                    mySB.AppendLine(@"\                       PMS164-U06(SOT23-6 60mil)");
                }
                else if (pack == "S08A")
                {
                    // Eight pins in four rows, plus top, bottom and caption, give seven lines. The
                    // top edge still holds a full-width space between its two underscore runs, now
                    // after one extra leading space.
                    mySB.AppendLine(@"\                           _______　   ______");
                    mySB.AppendLine(@"\                VDD/AVDD  ┨1 ●  \---/    8┠   GND/AGND");
                    mySB.AppendLine(@"\                  PA7/CS  ┨2              7┠   PA0/INT0/TK7");
                    mySB.AppendLine(@"\                 PA6/TK8  ┨3              6┠   PA4/TK6/CIN-");
                    mySB.AppendLine(@"\      PA5/INT0/PRSTB/VPP  ┨4              5┠   PA3/PWM1/TK5/CIN-");
                    mySB.AppendLine(@"\                          ┗━━━━━━━━┛");
                    mySB.AppendLine(@"\                       PMS164-S08A(SOP8-150mil)");
                }
                else if (pack == "S08B")
                {
                    // Of this chip's two SOP8 keys, only this one shows a B-port pin, PB0 on pin
                    // 6. The rest of the pin order matches the wide "S08B" block.
                    mySB.AppendLine(@"\                           _______　   ______");
                    mySB.AppendLine(@"\      PA5/INT0/PRSTB/VPP  ┨1 ●  \---/    8┠   PA4/TK6/CIN-");
                    mySB.AppendLine(@"\                  PA7/CS  ┨2              7┠   PA3/PWM1/TK5/CIN-");
                    mySB.AppendLine(@"\                VDD/AVDD  ┨3              6┠   PB0/INT1/TK11");
                    mySB.AppendLine(@"\                GND/AGND  ┨4              5┠   PA6/TK8");
                    mySB.AppendLine(@"\                          ┗━━━━━━━━┛");
                    mySB.AppendLine(@"\                       PMS164-S08B(SOP8-150mil)");
                }
                else if (pack == "2N08")
                {
                    // Seven lines with PB0 on pin 3 and PB7 on pin 4, while PA6 and PA7 share the
                    // single pin-6 label.
                    mySB.AppendLine(@"\                           __________________");
                    mySB.AppendLine(@"\            PA4/TK6/CIN-  ┨1              8┠   PA3/PWM1/TK5/CIN-");
                    mySB.AppendLine(@"\                GND/AGND  ┨2              7┠   PA5/INT0/PRSTB/VPP");
                    mySB.AppendLine(@"\           PB0/INT1/TK11  ┨3              6┠   PA6/TK8/PA7/CS");
                    mySB.AppendLine(@"\       PB7/PWM2/TK4/CIN-  ┨4              5┠   VDD/AVDD");
                    mySB.AppendLine(@"\                          ┗━━━━━━━━┛");
                    mySB.AppendLine(@"\                       PMS164-2N08(DFN-2*2mm)");
                }
                else if (pack == "EY10B")
                {
                    // Ten pins in five rows make seven lines. The two-digit "10" on row 1 has one
                    // space less before it than the single-digit numbers, keeping ┠ aligned.
                    mySB.AppendLine(@"\                           _______　   ______");
                    mySB.AppendLine(@"\       PB6/PWM2/TK3/CIN-  ┨1 ●  \---/   10┠   PB5/PWM2/TK2");
                    mySB.AppendLine(@"\       PB7/PWM2/TK4/CIN-  ┨2              9┠   PB2/PWM1/TK9");
                    mySB.AppendLine(@"\                VDD/AVDD  ┨3              8┠   GND/AGND");
                    mySB.AppendLine(@"\          PA6/TK8/PA7/CS  ┨4              7┠   PA4/TK6/CIN-");
                    mySB.AppendLine(@"\      PA5/INT0/PRSTB/VPP  ┨5              6┠   PA3/PWM1/TK5/CIN-");
                    mySB.AppendLine(@"\                          ┗━━━━━━━━┛");
                    mySB.AppendLine(@"\                       PMS164-EY10B(ESSOP10-150mil)");
                }
                else if (pack == "S16")
                {
                    // Sixteen pins in eight rows, plus top, bottom and caption, give eleven lines.
                    // The caption keeps its tab indent, so its position depends on the display's
                    // tab width.
                    mySB.AppendLine(@"\                           _______     ______");
                    mySB.AppendLine(@"\            PB4/PWM1/TK1  ┨1 ●  \---/   16┠   PB3/TK10");
                    mySB.AppendLine(@"\            PB5/PWM2/TK2  ┨2             15┠   PB2/PWM1/TK9");
                    mySB.AppendLine(@"\       PB6/PWM2/TK3/CIN-  ┨3             14┠   PB1/TK12");
                    mySB.AppendLine(@"\       PB7/PWM2/TK4/CIN-  ┨4             13┠   PB0/INT1/TK11");
                    mySB.AppendLine(@"\                VDD/AVDD  ┨5             12┠   GND/AGND");
                    mySB.AppendLine(@"\                 PA7/CS   ┨6             11┠   PA0/INT0/TK7");
                    mySB.AppendLine(@"\                 PA6/TK8  ┨7             10┠   PA4/TK6/CIN-");
                    mySB.AppendLine(@"\       PA5/INT0/PRSTB/VPP ┨8              9┠   PA3/PWM1/TK5/CIN-");
                    mySB.AppendLine(@"\                          ┗━━━━━━━━┛");
                    // This caption line is the same string as in GetPackageView; only the frame
                    // lines of this block differ.
                    mySB.AppendLine(@"\						PMS164-S16(SOP16-150mil)");
                }
            }
            else if (chip == "PMS161")
            {
                // Each PMS161 key matches the wide method's keys one for one. In this "U06A" block
                // the only changes are the extra leading space on the top edge and the shorter
                // bottom edge.
                if (pack == "U06A")
                {
                    mySB.AppendLine(@"\                           __________________");
                    mySB.AppendLine(@"\            PA4/TK3/CIN-  ┨1              6┠   PA3/TK2/CIN-");
                    mySB.AppendLine(@"\                GND/AGND  ┨2              5┠   VDD/AVDD");
                    mySB.AppendLine(@"\  PA5/TK0/INT0/PRSTB/VPP  ┨3              4┠   PA6/TK1/PA7/CS");
                    mySB.AppendLine(@"\                          ┗━━━━━━━━┛");
                    mySB.AppendLine(@"\                       PMS161-U06A(SOT23-6 60mil)");
                }
                else if (pack == "U06B")
                {
                    // Pins 3 and 6 are swapped relative to "U06A". Passing "U06" alone matches no
                    // PMS161 branch and yields "".
                    mySB.AppendLine(@"\                           __________________");
                    mySB.AppendLine(@"\            PA4/TK3/CIN-  ┨1              6┠   PA5/TK0/INT0/PRSTB/VPP");
                    mySB.AppendLine(@"\                GND/AGND  ┨2              5┠   VDD/AVDD");
                    mySB.AppendLine(@"\            PA3/TK2/CIN-  ┨3              4┠   PA6/TK1/PA7/CS");
                    mySB.AppendLine(@"\                          ┗━━━━━━━━┛");
                    mySB.AppendLine(@"\                       PMS161-U06B(SOT23-6 60mil)");
                }
                else if (pack == "S08A")
                {
                    // PA0 sits on pin 7 here, whereas "2N08A" shows PB0 on pin 3. Each key spells
                    // out its own port names, with no shared table between blocks. Renaming a
                    // signal means editing every block that shows it, in both methods.
                    mySB.AppendLine(@"\                           _______　   ______");
                    mySB.AppendLine(@"\                VDD/AVDD  ┨1 ●  \---/    8┠   GND/AGND");
                    mySB.AppendLine(@"\                  PA7/CS  ┨2              7┠   PA0/INT0/TK4");
                    mySB.AppendLine(@"\                 PA6/TK1  ┨3              6┠   PA4/TK3/CIN-");
                    mySB.AppendLine(@"\  PA5/TK0/INT0/PRSTB/VPP  ┨4              5┠   PA3/TK2/CIN-");
                    mySB.AppendLine(@"\                          ┗━━━━━━━━┛");
                    mySB.AppendLine(@"\                       PMS161-S08A(SOP8-150mil)");
                }
                else if (pack == "S08B")
                {
                    // Seven lines, with VDD/AVDD and GND/AGND on pins 3 and 4 as in the PMS164
                    // "S08B" drawing, and PA0 on pin 6.
                    mySB.AppendLine(@"\                           _______　   ______");
                    mySB.AppendLine(@"\  PA5/TK0/INT0/PRSTB/VPP  ┨1 ●  \---/    8┠   PA4/TK3/CIN-");
                    mySB.AppendLine(@"\                  PA7/CS  ┨2              7┠   PA3/TK2/CIN-");
                    mySB.AppendLine(@"\                VDD/AVDD  ┨3              6┠   PA0/INT0/TK4");
                    mySB.AppendLine(@"\                GND/AGND  ┨4              5┠   PA6/TK1");
                    mySB.AppendLine(@"\                          ┗━━━━━━━━┛");
                    mySB.AppendLine(@"\                       PMS161-S08B(SOP8-150mil)");
                }
                else if (pack == "2N08A")
                {
                    // PA7/CS stands alone on pin 4 and PA6/TK1 alone on pin 6. The six-pin keys of
                    // this chip join PA6 and PA7 in one label.
                    mySB.AppendLine(@"\                           __________________");
                    mySB.AppendLine(@"\            PA4/TK3/CIN-  ┨1              8┠   PA3/TK2/CIN-");
                    mySB.AppendLine(@"\                GND/AGND  ┨2              7┠   PA5/TK0/INT0/PRSTB/VPP");
                    mySB.AppendLine(@"\            PB0/INT0/TK4  ┨3              6┠   PA6/TK1");
                    mySB.AppendLine(@"\                  PA7/CS  ┨4              5┠   VDD/AVDD");
                    mySB.AppendLine(@"\                          ┗━━━━━━━━┛");
                    mySB.AppendLine(@"\                       PMS161-2N08A(DFN-2*2mm)");
                }
                else if (pack == "2N08B")
                {
                    // Brings out PA0 on pin 7 instead of PB0 and moves the VPP-labelled PA5 to pin
                    // 3. Pins 1, 2, 5 and 8 match "2N08A".
                    mySB.AppendLine(@"\                           __________________");
                    mySB.AppendLine(@"\            PA4/TK3/CIN-  ┨1              8┠   PA3/TK2/CIN-");
                    mySB.AppendLine(@"\                GND/AGND  ┨2              7┠   PA0/INT0/TK4");
                    mySB.AppendLine(@"\  PA5/TK0/INT0/PRSTB/VPP  ┨3              6┠   PA7/CS");
                    mySB.AppendLine(@"\                 PA6/TK1  ┨4              5┠   VDD/AVDD");
                    mySB.AppendLine(@"\                          ┗━━━━━━━━┛");
                    mySB.AppendLine(@"\                       PMS161-2N08B(DFN-2*2mm)");
                }
                else if (pack == "2N06")
                {
                    // Last PMS161 key: six lines covering top edge, three pin rows, bottom edge
                    // and caption.
                    mySB.AppendLine(@"\                           __________________");
                    mySB.AppendLine(@"\            PA4/TK3/CIN-  ┨1              6┠   PA5/TK0/INT0/PRSTB/VPP");
                    mySB.AppendLine(@"\                GND/AGND  ┨2              5┠   PA6/TK1/PA7/CS");
                    mySB.AppendLine(@"\            PA3/TK2/CIN-  ┨3              4┠   VDD/AVDD");
                    mySB.AppendLine(@"\                          ┗━━━━━━━━┛");
                    mySB.AppendLine(@"\                       PMS161-2N06(DFN-2*2mm)");
                }
            }
            else if (chip == "PFC161")
            {
                // The PFC161 "S08A", "S08B" and "EY10" blocks here end in a seven-segment heavy
                // edge, shorter than the eight-segment edge used for "U06" and "2N08" below. The
                // top runs keep their widths from GetPackageView apart from the extra leading
                // space.
                if (pack == "S08A")
                {
                    mySB.AppendLine(@"\                           ______　   _____");
                    mySB.AppendLine(@"\                VDD/AVDD  ┨1 ● \---/   8┠   GND/AGND");
                    mySB.AppendLine(@"\             PA7/CS/TK10  ┨2            7┠   PA0/INT0/TK7/PWMTM2");
                    mySB.AppendLine(@"\                 PA6/TK8  ┨3            6┠   PA4/TK6/PWMTM3");
                    mySB.AppendLine(@"\PA5/INT0/PRSTB/TK9/PWMTM3 ┨4            5┠   PA3/TK5/PWMTK2");
                    mySB.AppendLine(@"\                          ┗━━━━━━━┛");
                    mySB.AppendLine(@"\                       PFC161-S08A(SOP8A-150mil)");
                }
                else if (pack == "S08B")
                {
                    // Seven lines. The 25-character PA5 label on pin 1 starts right after the
                    // backslash and so sets the ┨ column that the padded labels below are aligned
                    // to.
                    mySB.AppendLine(@"\                           ______　   _____");
                    mySB.AppendLine(@"\PA5/INT0/PRSTB/TK9/PWMTM3 ┨1 ● \---/   8┠   PA4/TK6/PWMTM3");
                    mySB.AppendLine(@"\             PA7/CS/TK10  ┨2            7┠   PA3/TK5/PWMTM2");
                    mySB.AppendLine(@"\                VDD/AVDD  ┨3            6┠   PB0/INT1/TK11/PWMTM2");
                    mySB.AppendLine(@"\                GND/AGND  ┨4            5┠   PA6/TK8");
                    mySB.AppendLine(@"\                          ┗━━━━━━━┛");
                    mySB.AppendLine(@"\                       PFC161-S08B(SOP8B-150mil)");
                }
                else if (pack == "EY10")
                {
                    // The top line keeps its four full-width spaces and gains one ordinary space.
                    // Pins pair 1 with 10 down to 5 with 6.
                    mySB.AppendLine(@"\　　　　                   ______　   _____");
                    mySB.AppendLine(@"\  PB7/CS/CIN-/PWMTM2/TK4  ┨1 ● \---/  10┠   TK11/PB0/INT1/PWMTM2");
                    mySB.AppendLine(@"\                VDD/AVDD  ┨2            9┠   GND/AGND");
                    mySB.AppendLine(@"\          PA7/CS/TK10/X1  ┨3            8┠   TK7/PA0/INT0");
                    mySB.AppendLine(@"\              PA6/TK8/X2  ┨4            7┠   TK6/PA4");
                    mySB.AppendLine(@"\PA5/INT0/PRSTB/TK9/PWMTM3 ┨5            6┠   TK5/PA3/PWMTM2");
                    mySB.AppendLine(@"\                          ┗━━━━━━━┛");
                    mySB.AppendLine(@"\						PFC161-EY10(ESSOP10-150mil)");
                }
                else if (pack == "U06")
                {
                    // Six lines with PA6 and PA7 sharing the pin-4 label. The caption text is the
                    // same as in GetPackageView.
                    mySB.AppendLine(@"\                           __________________");
                    mySB.AppendLine(@"\                 TK6/PA4  ┨1              6┠   TK5/PA3/PWMTM2");
                    mySB.AppendLine(@"\                GND/AGND  ┨2              5┠   VDD/AVDD");
                    mySB.AppendLine(@"\PA5/INT0/PRSTB/TK9/PWMTM3 ┨3              4┠   PA6/PA7/CS");
                    mySB.AppendLine(@"\                          ┗━━━━━━━━┛");
                    mySB.AppendLine(@"\                       PFC161-U06(SOT-6 60mil)");
                }
                else if (pack == "2N08")
                {
                    // Last PFC161 key: seven lines, with PB0 on pin 3 and PB7 on pin 4, the same
                    // positions as in the PMS164 "2N08" drawing.
                    mySB.AppendLine(@"\                           __________________");
                    mySB.AppendLine(@"\                 TK6/PA4  ┨1              8┠   TK5/PA3/PWMTM2");
                    mySB.AppendLine(@"\                GND/AGND  ┨2              7┠   PA5/INT0/PRSTB/TK9/PWMTM3");
                    mySB.AppendLine(@"\    TK11/PB0/INT1/PWMTM2  ┨3              6┠   PA6/PA7/CS");
                    mySB.AppendLine(@"\       PB7/CS/PWMTM2/TK4  ┨4              5┠   VDD/AVDD");
                    mySB.AppendLine(@"\                          ┗━━━━━━━━┛");
                    mySB.AppendLine(@"\                       PFC161-2N08(DFN-2*2mm)");
                }
            }
            else if (chip == "PGC464")
            {
                // Double-line frames in this method use shorter ═ runs and a header with fewer
                // tabs around ● and ╰╯. The ║ spacer rows and the pin rows of this block are the
                // same strings as in GetPackageView.
                if (pack == "S08/D08")
                {
                    // Thirteen lines, the same count as the wide block because only frame strings
                    // changed: 2 header + 8 pin and spacer + 1 bottom + 2 captions.
                    mySB.AppendLine(@"\				╔═══════════╗");
                    mySB.AppendLine(@"\				║●		╰╯		║");
                    mySB.AppendLine(@"\ 	   VDD/AVDD ╣1					   8╠ GND/AGND");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	    TK8/PA6 ╣2					   7╠ PA4/TK6");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	   TK17/PA5	╣3					   6╠ PA3/TK5");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	    TK4/PB7	╣4			    	   5╠ PB1/TK12");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\				╚═══════════╝");
                    mySB.AppendLine(@"\						PGC464 - S08");
                    mySB.AppendLine(@"\						PGC464 - D08");
                }
                else if (pack == "S14/D14")
                {
                    // Nineteen lines: 2 + 14 + 1 + 2. The key must be the full "S14/D14", since
                    // the slash is part of the compared text.
                    mySB.AppendLine(@"\				╔═══════════╗");
                    mySB.AppendLine(@"\				║●		╰╯		║");
                    mySB.AppendLine(@"\ 	   VDD/AVDD ╣1					  14╠ GND/AGND");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	    CS0/PA7	╣2					  13╠ PA0/TK7");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	    TK8/PA6	╣3					  12╠ PA4/TK6");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	   TK17/PA5	╣4			    	  11╠ PA3/TK5");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	    TK4/PB7	╣5					  10╠ PB3/TK10");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	    TK1/PB4	╣6					   9╠ PB1/TK12");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	    TK2/PB5	╣7					   8╠ PB0/TK11");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\				╚═══════════╝");
                    mySB.AppendLine(@"\						PGC464 - S14");
                    mySB.AppendLine(@"\						PGC464 - D14");
                }
                else if (pack == "S16/D16")
                {
                    // Twenty-one lines: 2 + 16 + 1 + 2, with the eighth row pairing TK3/PB6 on pin
                    // 8 with PB2/TK9 on pin 9.
                    mySB.AppendLine(@"\				╔═══════════╗");
                    mySB.AppendLine(@"\				║●		╰╯		║");
                    mySB.AppendLine(@"\ 	   VDD/AVDD ╣1					  16╠ GND/AGND");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	    CS0/PA7	╣2					  15╠ PA0/TK7");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	    TK8/PA6	╣3					  14╠ PA4/TK6");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	   TK17/PA5	╣4			    	  13╠ PA3/TK5");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	    TK4/PB7	╣5					  12╠ PB3/TK10");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	    TK1/PB4	╣6					  11╠ PB1/TK12");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	    TK2/PB5	╣7					  10╠ PB0/TK11");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	    TK3/PB6	╣8					   9╠ PB2/TK9");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\				╚═══════════╝");
                    mySB.AppendLine(@"\						PGC464 - S16");
                    mySB.AppendLine(@"\						PGC464 - D16");
                }
                else if (pack == "S20/H20")
                {
                    // Twenty-five lines: 2 + 20 + 1 + 2. PC2 and PC1 take pins 1 and 20, and the
                    // supply pair moves to pins 2 and 19.
                    mySB.AppendLine(@"\				╔═══════════╗");
                    mySB.AppendLine(@"\				║●		╰╯		║");
                    mySB.AppendLine(@"\ 	   TK16/PC2 ╣1					  20╠ PC1/TK18");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	   AVDD/VDD	╣2					  19╠ GND/AGND");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	   TK19/PC3	╣3					  18╠ PC0/TK15");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	    CS0/PA7	╣4					  17╠ PA0/TK7");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	    TK8/PA6	╣5			    	  16╠ PA4/TK6");
                    mySB.AppendLine(@"\				║						║");
                    // This pin-6 row has a tab between the label and ╣, where the wide method's
                    // row has none, so the two methods place this label differently.
                    mySB.AppendLine(@"\  TK17/CS1/PA5	╣6					  15╠ PA3/TK5");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	    TK4/PB7	╣7					  14╠ PB3/TK10");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	    TK1/PB4	╣8					  13╠ PB1/TK12");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	    TK2/PB5	╣9					  12╠ PB0/TK11");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\		TK3/PB6	╣10				  11╠ PB2/TK9");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\				╚═══════════╝");
                    mySB.AppendLine(@"\						PGC464 - S20");
                    mySB.AppendLine(@"\						PGC464 - H20");
                }
                else if (pack == "S24/D24")
                {
                    // Twenty-nine lines: 2 + 24 + 1 + 2, with X1 and X2 shown in the PA7 and PA6
                    // labels on rows 5 and 6.
                    mySB.AppendLine(@"\				╔═══════════╗");
                    mySB.AppendLine(@"\				║●		╰╯		║");
                    mySB.AppendLine(@"\ 	   TK16/PC2 ╣1					  24╠ PC1/TK18");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	   AVDD/VDD	╣2					  23╠ GND/AGND");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	   TK19/PC3	╣3					  22╠ PC0/TK15");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	   TK20/PC4	╣4			    	  21╠ PC5/TK21");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	  CS/X1/PA7	╣5					  20╠ PA0/TK7");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	 TK8/X2/PA6	╣6					  19╠ PA4/TK6");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	   TK14/PA2	╣7					  18╠ PA1/TK13");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	TK17/CS/PA5	╣8					  17╠ PA3/TK5");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\		TK4/PB7	╣9					  16╠ PB3/TK10");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\		TK1/PB4	╣10				  15╠ PB1/TK12");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\  	   TK2/PB5	╣11			  	  14╠ PB0/TK11");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\		TK3/PB6	╣12				  13╠ PB2/TK9");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\				╚═══════════╝");
                    mySB.AppendLine(@"\						PGC464 - S24");
                    mySB.AppendLine(@"\						PGC464 - D24");
                }
                else if (pack == "S28/D28")
                {
                    // Thirty-three lines: 2 + 28 + 1 + 2. Row 13 keeps the ★-marked PD0 and PD1
                    // labels as literal text.
                    mySB.AppendLine(@"\				╔═══════════╗");
                    mySB.AppendLine(@"\				║●		╰╯		║");
                    mySB.AppendLine(@"\ 	   TK16/PC2 ╣1					  28╠ PC1/TK18");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	   AVDD/VDD	╣2					  27╠ GND/AGND");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	   TK19/PC3	╣3					  26╠ PC0/TK15");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	   TK20/PC4	╣4			    	  25╠ PC5/TK21");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	  CS/X1/PA7	╣5					  24╠ PA0/TK7");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	 TK8/X2/PA6	╣6					  23╠ PA4/TK6");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	   TK14/PA2	╣7					  22╠ PA1/TK13");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	TK17/CS/PA5	╣8					  21╠ PA3/TK5");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\		TK4/PB7	╣9					  20╠ PB3/TK10");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\		TK1/PB4	╣10				  19╠ PB1/TK12");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\  	   TK22/PC6	╣11			  	  18╠ PC7/TK23");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\		TK2/PB5	╣12				  17╠ PB0/TK11");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\ 	  ★TK0/PD0	╣13			  	  16╠ PD1★");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\		TK3/PB6	╣14				  15╠ PB2/TK9");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\				╚═══════════╝");
                    mySB.AppendLine(@"\						PGC464 - S28");
                    mySB.AppendLine(@"\						PGC464 - D28");
                }
            }
            else if (chip == "PFC460")
            {
                // PFC460 blocks show the same label on each pin number as the PGC464 block of
                // equal pin count. This one has 2 + 8 + 1 + 1 = 12 lines because the key names one
                // outline.
                if (pack == "S08")
                {
                    mySB.AppendLine(@"\				╔═══════════╗");
                    mySB.AppendLine(@"\				║●		╰╯		║");
                    mySB.AppendLine(@"\ 	   VDD/AVDD ╣1					   8╠ GND/AGND");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	    TK8/PA6 ╣2					   7╠ PA4/TK6");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	   TK17/PA5	╣3					   6╠ PA3/TK5");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	    TK4/PB7	╣4			    	   5╠ PB1/TK12");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\				╚═══════════╝");
                    mySB.AppendLine(@"\						PFC460 - S08");
                }
                else if (pack == "S14")
                {
                    // Eighteen lines: 2 + 14 + 1 + 1, with supply on pins 1 and 14.
                    mySB.AppendLine(@"\				╔═══════════╗");
                    mySB.AppendLine(@"\				║●		╰╯		║");
                    mySB.AppendLine(@"\ 	   VDD/AVDD ╣1					  14╠ GND/AGND");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	    CS0/PA7	╣2					  13╠ PA0/TK7");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	    TK8/PA6	╣3					  12╠ PA4/TK6");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	   TK17/PA5	╣4			    	  11╠ PA3/TK5");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	    TK4/PB7	╣5					  10╠ PB3/TK10");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	    TK1/PB4	╣6					   9╠ PB1/TK12");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	    TK2/PB5	╣7					   8╠ PB0/TK11");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\				╚═══════════╝");
                    mySB.AppendLine(@"\						PFC460 - S14");
                }
                else if (pack == "S16")
                {
                    // Twenty lines: 2 + 16 + 1 + 1, with the same sixteen pin labels as PGC464
                    // "S16/D16".
                    mySB.AppendLine(@"\				╔═══════════╗");
                    mySB.AppendLine(@"\				║●		╰╯		║");
                    mySB.AppendLine(@"\ 	   VDD/AVDD ╣1					  16╠ GND/AGND");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	    CS0/PA7	╣2					  15╠ PA0/TK7");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	    TK8/PA6	╣3					  14╠ PA4/TK6");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	   TK17/PA5	╣4			    	  13╠ PA3/TK5");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	    TK4/PB7	╣5					  12╠ PB3/TK10");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	    TK1/PB4	╣6					  11╠ PB1/TK12");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	    TK2/PB5	╣7					  10╠ PB0/TK11");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	    TK3/PB6	╣8					   9╠ PB2/TK9");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\				╚═══════════╝");
                    mySB.AppendLine(@"\						PFC460 - S16");
                }
                else if (pack == "S20/H20/T20")
                {
                    // Three outlines in the key give three captions, so 2 + 20 + 1 + 3 = 26 lines.
                    mySB.AppendLine(@"\				╔═══════════╗");
                    mySB.AppendLine(@"\				║●		╰╯		║");
                    mySB.AppendLine(@"\ 	   TK16/PC2 ╣1					  20╠ PC1/TK18");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	   AVDD/VDD	╣2					  19╠ GND/AGND");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	   TK19/PC3	╣3					  18╠ PC0/TK15");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	    CS0/PA7	╣4					  17╠ PA0/TK7");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	    TK8/PA6	╣5			    	  16╠ PA4/TK6");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\  TK17/CS1/PA5	╣6					  15╠ PA3/TK5");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	    TK4/PB7	╣7					  14╠ PB3/TK10");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	    TK1/PB4	╣8					  13╠ PB1/TK12");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	    TK2/PB5	╣9					  12╠ PB0/TK11");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\		TK3/PB6	╣10				  11╠ PB2/TK9");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\				╚═══════════╝");
                    mySB.AppendLine(@"\						PFC460 - S20");
                    mySB.AppendLine(@"\						PFC460 - H20");
                    mySB.AppendLine(@"\						PFC460 - T20");
                }
                else if (pack == "S24")
                {
                    // Twenty-eight lines: 2 + 24 + 1 + 1, with a single caption.
                    mySB.AppendLine(@"\				╔═══════════╗");
                    mySB.AppendLine(@"\				║●		╰╯		║");
                    mySB.AppendLine(@"\ 	   TK16/PC2 ╣1					  24╠ PC1/TK18");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	   AVDD/VDD	╣2					  23╠ GND/AGND");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	   TK19/PC3	╣3					  22╠ PC0/TK15");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	   TK20/PC4	╣4			    	  21╠ PC5/TK21");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	  CS/X1/PA7	╣5					  20╠ PA0/TK7");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	 TK8/X2/PA6	╣6					  19╠ PA4/TK6");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	   TK14/PA2	╣7					  18╠ PA1/TK13");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	TK17/CS/PA5	╣8					  17╠ PA3/TK5");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\		TK4/PB7	╣9					  16╠ PB3/TK10");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\		TK1/PB4	╣10				  15╠ PB1/TK12");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\  	   TK2/PB5	╣11			  	  14╠ PB0/TK11");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\		TK3/PB6	╣12				  13╠ PB2/TK9");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\				╚═══════════╝");
                    mySB.AppendLine(@"\						PFC460 - S24");
                }
                else if (pack == "S28/T28")
                {
                    // Thirty-three lines: 2 + 28 + 1 + 2, the largest block in this method.
                    mySB.AppendLine(@"\				╔═══════════╗");
                    mySB.AppendLine(@"\				║●		╰╯		║");
                    mySB.AppendLine(@"\ 	   TK16/PC2 ╣1					  28╠ PC1/TK18");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	   AVDD/VDD	╣2					  27╠ GND/AGND");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	   TK19/PC3	╣3					  26╠ PC0/TK15");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	   TK20/PC4	╣4			    	  25╠ PC5/TK21");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	  CS/X1/PA7	╣5					  24╠ PA0/TK7");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	 TK8/X2/PA6	╣6					  23╠ PA4/TK6");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	   TK14/PA2	╣7					  22╠ PA1/TK13");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\	TK17/CS/PA5	╣8					  21╠ PA3/TK5");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\		TK4/PB7	╣9					  20╠ PB3/TK10");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\		TK1/PB4	╣10				  19╠ PB1/TK12");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\  	   TK22/PC6	╣11			  	  18╠ PC7/TK23");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\		TK2/PB5	╣12				  17╠ PB0/TK11");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\ 	  ★TK0/PD0	╣13			  	  16╠ PD1★");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\		TK3/PB6	╣14				  15╠ PB2/TK9");
                    mySB.AppendLine(@"\				║						║");
                    mySB.AppendLine(@"\				╚═══════════╝");
                    mySB.AppendLine(@"\						PFC460 - S28");
                    mySB.AppendLine(@"\						PFC460 - T28");
                }
            }
            else if (chip == "PMS163")
            {
                // In this method each PMS163 left label gets one more leading space, so "
                // VDD/AVDD" becomes "  VDD/AVDD", while the ═ runs shrink. This block has 20
                // lines.
                if (pack == "S16A")
                {
                    mySB.AppendLine(@"\			╔═══════════╗");
                    mySB.AppendLine(@"\			║●		╰╯		║");
                    mySB.AppendLine(@"\  VDD/AVDD ╣1					  16╠ GND/AGND");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\   PA7/TK3	╣2					  15╠ TK4/PA0/CS1");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\   PA6/CS0	╣3					  14╠ TK1/PA4");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\   PA5/TK2	╣4			    	  13╠ TK0/PA3");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\   PB7/TK9	╣5					  12╠ TK5/PB3");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\  PB4/TK10	╣6					  11╠ TK6/PB1");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\  PB5/TK11	╣7					  10╠ TK7/PB0");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\  PB6/TK12	╣8					   9╠ TK8/PB2");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\			╚═══════════╝");
                    mySB.AppendLine(@"\			PMS163-S16A(SOP16A-150mil)");
                }
                else if (pack == "S16B")
                {
                    // Same rows as "S16A" except pins 1 and 16, where GND/AGND and VDD/AVDD trade
                    // places.
                    mySB.AppendLine(@"\			╔═══════════╗");
                    mySB.AppendLine(@"\			║●		╰╯		║");
                    mySB.AppendLine(@"\  GND/AGND ╣1					  16╠ VDD/AVDD");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\   PA7/TK3	╣2					  15╠ TK4/PA0/CS1");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\   PA6/CS0	╣3					  14╠ TK1/PA4");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\   PA5/TK2	╣4			    	  13╠ TK0/PA3");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\   PB7/TK9	╣5					  12╠ TK5/PB3");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\  PB4/TK10	╣6					  11╠ TK6/PB1");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\  PB5/TK11	╣7					  10╠ TK7/PB0");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\  PB6/TK12	╣8					   9╠ TK8/PB2");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\			╚═══════════╝");
                    mySB.AppendLine(@"\			PMS163-S16B(SOP16B-150mil)");
                }
                else if (pack == "S14")
                {
                    // Eighteen lines: 2 + 14 + 1 + 1. The right side is renumbered downward from
                    // 14.
                    mySB.AppendLine(@"\			╔═══════════╗");
                    mySB.AppendLine(@"\			║●		╰╯		║");
                    mySB.AppendLine(@"\  VDD/AVDD ╣1					  14╠ GND/AGND");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\   PA7/TK3	╣2					  13╠ TK4/PA0/CS1");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\   PA6/CS0	╣3					  12╠ TK1/PA4");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\   PA5/TK2	╣4			    	  11╠ TK0/PA3");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\   PB7/TK9	╣5					  10╠ TK5/PB3");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\  PB4/TK10	╣6					   9╠ TK6/PB1");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\  PB5/TK11	╣7					   8╠ TK7/PB0");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\			╚═══════════╝");
                    mySB.AppendLine(@"\			PMS163-S14(SOP14-150mil)");
                }
                else if (pack == "1J16A/2J16A")
                {
                    // Thirteen lines of pin numbers only, counted anticlockwise from the ● corner.
                    // There is one caption line for each of the two outlines named in the key.
                    mySB.AppendLine(@"\			╔═══════════╗");
                    mySB.AppendLine(@"\			║● 16	 15	  14	13	║");
                    mySB.AppendLine(@"\   	    ║1					  12║");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\   	    ║2					  11║");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\   	    ║3					  10║");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\   	    ║4			    	   9║");
                    mySB.AppendLine(@"\			║ 	 5 	  6	   7	8	║");
                    mySB.AppendLine(@"\			╚═══════════╝");
                    mySB.AppendLine(@"\			PMS163-2J16A(QFN4*4-16P-0.65pitch)");
                    mySB.AppendLine(@"\			PMS163-1J16A(QFN3*3-16P-0.5pitch)");
                }
                else if (pack == "M10")
                {
                    // Fourteen lines: 2 + 10 + 1 + 1, with VDD/AVDD on pin 1 and GND/AGND on pin
                    // 10.
                    mySB.AppendLine(@"\			╔═══════════╗");
                    mySB.AppendLine(@"\			║●		╰╯		║");
                    mySB.AppendLine(@"\  VDD/AVDD ╣1					  10╠ GND/AGND");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\   PA6/CS0	╣2					   9╠ TK4/PA0/CS1");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\   PA5/TK2	╣3					   8╠ TK1/PA4");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\   PB7/TK9	╣4			    	   7╠ TK0/PA3");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\  PB4/TK10	╣5					   6╠ TK6/PB1");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\			╚═══════════╝");
                    mySB.AppendLine(@"\			PMS163-M10(MSOP10-118mil)");
                }
                else if (pack == "4N10")
                {
                    // Same five pin rows as "M10"; the header has no ╰╯ glyph, and the block is 14
                    // lines.
                    mySB.AppendLine(@"\			╔═══════════╗");
                    mySB.AppendLine(@"\			║●		  			║");
                    mySB.AppendLine(@"\  VDD/AVDD ╣1					  10╠ GND/AGND");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\   PA6/CS0	╣2					   9╠ TK4/PA0/CS1");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\   PA5/TK2	╣3					   8╠ TK1/PA4");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\   PB7/TK9	╣4			    	   7╠ TK0/PA3");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\  PB4/TK10	╣5					   6╠ TK6/PB1");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\			╚═══════════╝");
                    mySB.AppendLine(@"\			PMS163-4N10(DNF3*3-10P-0.5pitch)");
                }
                else if (pack == "S08")
                {
                    // Twelve lines. The bottom edge keeps its trailing space inside the literal,
                    // so it is returned as part of the text.
                    mySB.AppendLine(@"\			╔═══════════╗");
                    mySB.AppendLine(@"\			║●		╰╯		║");
                    mySB.AppendLine(@"\  VDD/AVDD ╣1					   8╠ GND/AGND");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\   PA6/CS0	╣2					   7╠ TK1/PA4");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\   PA5/TK2	╣3					   6╠ TK0/PA3");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\   PB7/TK9	╣4			    	   5╠ TK6/PB1");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\			╚═══════════╝ ");
                    mySB.AppendLine(@"\			PMS163-S08(SOP8-150mil)");
                }
                else if (pack == "U06")
                {
                    // Last PMS163 key, with ten lines and a trailing space after the bottom edge.
                    // Any other pack value for this chip returns "".
                    mySB.AppendLine(@"\			╔═══════════╗");
                    mySB.AppendLine(@"\			║●		╰╯		║");
                    mySB.AppendLine(@"\   PA4/TK1 ╣1					   8╠ TK0/PA3");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\  GND/AGND	╣2					   7╠ VDD/AVDD");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\   PA6/CS0	╣3					   6╠ TK2/PA5");
                    mySB.AppendLine(@"\			║						║");
                    mySB.AppendLine(@"\			╚═══════════╝ ");
                    mySB.AppendLine(@"\			PMS163-U06(SOT23-6 60mil)");
                }
            }
            else if (chip == "PMS160")
            {
                // "PMS160" is the last chip this method tests. Its frames use a shorter ═ run and
                // a header with ● and ╰╯ closer together. This block has 12 lines.
                if (pack == "S08A")
                {
                    mySB.AppendLine(@"\						╔═════════╗");
                    mySB.AppendLine(@"\						║●	 ╰╯		║");
                    mySB.AppendLine(@"\			   		VDD ╣1				   8╠ GND");
                    mySB.AppendLine(@"\						║					║");
                    mySB.AppendLine(@"\		  LPWM2/TK5/PA7	╣2				   7╠ PA0/TK0/INT0/LPWM2/CMPO");
                    mySB.AppendLine(@"\						║					║");
                    mySB.AppendLine(@"\		   CIN-/TK4/PA6	╣3				   6╠ PA4/TK2/PWM1/LPWM1/CIN+/CIN-");
                    mySB.AppendLine(@"\						║					║");
                    mySB.AppendLine(@"\   PRSTB/INT0/TK3/PA5	╣4			   	   5╠ PA3/TK1/PWM1/LPWM0/CIN-");
                    mySB.AppendLine(@"\						║					║");
                    mySB.AppendLine(@"\						╚═════════╝");
                    mySB.AppendLine(@"\					   PMS160-S08A(SOP8-150mil)");
                }
                else if (pack == "S08B")
                {
                    // Reorders the same eight signals as "S08A": PA5 on pin 1, VDD and GND on pins
                    // 3 and 4, PA4 on pin 8.
                    mySB.AppendLine(@"\						╔═════════╗");
                    mySB.AppendLine(@"\						║●	 ╰╯		║");
                    mySB.AppendLine(@"\   PRSTB/INT0/TK3/PA5 ╣1				   8╠ PA4/TK2/PWM1/LPWM1/CIN+/CIN-");
                    mySB.AppendLine(@"\						║					║");
                    mySB.AppendLine(@"\		  LPWM2/TK5/PA7	╣2				   7╠ PA3/TK1/PWM1/LPWM0/CIN-");
                    mySB.AppendLine(@"\						║					║");
                    mySB.AppendLine(@"\			   		VDD	╣3				   6╠ PA0/TK0/INT0/LPWM2/CMPO");
                    mySB.AppendLine(@"\						║					║");
                    mySB.AppendLine(@"\			   		GND	╣4			   	   5╠ PA6/CIN-/TK4");
                    mySB.AppendLine(@"\						║					║");
                    mySB.AppendLine(@"\						╚═════════╝ ");
                    mySB.AppendLine(@"\					   PMS160-S08B(SOP8-150mil)");
                }
                else if (pack == "2N08A")
                {
                    // Eight-tab frame indent as in the wide method. The 28-character pin-1 label
                    // runs straight into ╣, and PA5 on pin 7 carries the VPP label.
                    mySB.AppendLine(@"\								╔═════════╗");
                    mySB.AppendLine(@"\		  						║●	 ╰╯		║");
                    mySB.AppendLine(@"\ CIN-/CIN+/LPWM1/PWM1/TK2/PA4 ╣1				   8╠ PA3/TK1/PWM1/LPWM0/CIN-");
                    mySB.AppendLine(@"\								║					║");
                    mySB.AppendLine(@"\					   		GND	╣2				   7╠ PA5/TK3/INT0/PRSTB/VPP");
                    mySB.AppendLine(@"\								║					║");
                    mySB.AppendLine(@"\	    CMPO/LPWM2/INT0/TK0/PA0	╣3				   6╠ PA6/CIN-/TK4");
                    mySB.AppendLine(@"\								║					║");
                    mySB.AppendLine(@"\	  	  		  LPWM2/TK5/PA7	╣4			   	   5╠ VDD");
                    mySB.AppendLine(@"\								║					║");
                    mySB.AppendLine(@"\								╚═════════╝");
                    mySB.AppendLine(@"\							   PMS160-2N08A(DFN-2*2mm)");
                }
                else if (pack == "2N08B")
                {
                    // Pins 3, 4, 6 and 7 carry PA5, PA6, PA7 and PA0, against PA0, PA7, PA6 and
                    // PA5 in "2N08A".
                    mySB.AppendLine(@"\								╔═════════╗");
                    mySB.AppendLine(@"\		  						║●	 ╰╯		║");
                    mySB.AppendLine(@"\ CIN-/CIN+/LPWM1/PWM1/TK2/PA4 ╣1				   8╠ PA3/TK1/PWM1/LPWM0/CIN-");
                    mySB.AppendLine(@"\								║					║");
                    mySB.AppendLine(@"\					   		GND	╣2				   7╠ PA0/TK0/INT0/LPWM2/CMPO");
                    mySB.AppendLine(@"\								║					║");
                    mySB.AppendLine(@"\  		 PRSTB/INT0/TK3/PA5	╣3				   6╠ PA7/TK5/LPWM2");
                    mySB.AppendLine(@"\								║					║");
                    mySB.AppendLine(@"\				   CIN-/TK4/PA6	╣4			   	   5╠ VDD");
                    mySB.AppendLine(@"\								║					║");
                    mySB.AppendLine(@"\								╚═════════╝ ");
                    mySB.AppendLine(@"\							   PMS160-2N08B(DFN-2*2mm)");
                }
                else if (pack == "2N06")
                {
                    // Six pins in three rows give 2 + 6 + 1 + 1 = 10 lines.
                    mySB.AppendLine(@"\								╔═════════╗");
                    mySB.AppendLine(@"\		  						║●	 ╰╯		║");
                    mySB.AppendLine(@"\ CIN-/CIN+/LPWM1/PWM1/TK2/PA4 ╣1				   6╠ PA5/TK3/INT0/PRSTB/VPP");
                    mySB.AppendLine(@"\								║					║");
                    mySB.AppendLine(@"\					   		GND	╣2				   5╠ PA6/CIN-/TK4");
                    mySB.AppendLine(@"\								║					║");
                    mySB.AppendLine(@"\  	CIN-/LPWM0/PWM1/TK1/PA3	╣3				   4╠ VDD");
                    mySB.AppendLine(@"\								║					║");
                    mySB.AppendLine(@"\								╚═════════╝");
                    mySB.AppendLine(@"\							    PMS160-2N06(DFN-2*2mm)");
                }
                else if (pack == "U06A")
                {
                    // Last branch of this method: the "2N06" signals with PA5 and PA3 swapped
                    // between pins 3 and 6, and VDD and PA6 swapped between pins 4 and 5.
                    mySB.AppendLine(@"\								╔═════════╗");
                    mySB.AppendLine(@"\		  						║●	 ╰╯		║");
                    mySB.AppendLine(@"\ CIN-/CIN+/LPWM1/PWM1/TK2/PA4 ╣1				   6╠ PA3/TK1/PWM1/LPWM0/CIN-");
                    mySB.AppendLine(@"\								║					║");
                    mySB.AppendLine(@"\					   		GND	╣2				   5╠ VDD");
                    mySB.AppendLine(@"\								║					║");
                    mySB.AppendLine(@"\  		 PRSTB/INT0/TK3/PA5	╣3				   4╠ PA6/CIN-/TK4");
                    mySB.AppendLine(@"\								║					║");
                    mySB.AppendLine(@"\								╚═════════╝");
                    mySB.AppendLine(@"\							    PMS160-U06A(DFN-2*2mm)");
                }
            }

            // Returns the text of the one matched block with a trailing line break, or "" when
            // chip or pack matched nothing. That includes "PMS160B", lower-case spellings and null
            // arguments.
            return mySB.ToString();
        }
    }
}

/*
 * Builds a text pin-out diagram for one chip and package pair and returns it as a single string.
 * GetPackageView first matches the chip name against five literal names and then tests the package
 * code inside that chip's branch. The matching block appends a fixed set of lines to one
 * StringBuilder: a drawn package outline with each pin's number and signal labels, followed by one
 * or two caption lines. The class keeps no state, so calls can be made in any order. An unknown
 * chip or package gives an empty string.
 */
using System;
using System.Linq;
using System.Text;

namespace AlvaRix_002.Common
{
    /// <summary>
    /// Stateless holder for the pin-out drawings. It has no fields and no constructor logic, so one
    /// instance can serve any number of calls, and each call starts from a new builder.
    /// </summary>
    public   class PackageView
    {
        /// <summary>
        /// Returns the drawing for the given chip name and package code, or an empty string when
        /// the pair is not listed. Both arguments are compared with ==, which for strings is
        /// ordinal and case-sensitive, so "pms164" or " PMS164" match nothing. A null chip or pack
        /// also matches nothing and returns an empty string without throwing. Each returned line
        /// ends in "\r\n", whatever the platform's newline is.
        /// </summary>
        public String GetPackageView(string chip, string pack)
        {
            // A new builder on every call. The result is always built here and returned at the
            // end, so the output is never null.
            StringBuilder sb = new StringBuilder();
            // The chip branches form an else-if chain, so at most one chip block runs. Within a
            // block the package tests are separate if statements, but their codes differ, so at
            // most one package block appends lines.
            if (chip == "PMS164")
            {
                // PMS164 accepts 2N06, U06, S08A, S08B, 2N08, EY10B and S16. Any other code leaves
                // the builder empty.
                if ( pack == "2N06")
                {
                    // These are verbatim strings, so the leading backslash is a literal first
                    // character of every line and is returned to the caller. The underscore row is
                    // the top edge of a package drawn without a notch.
                    sb.Append(@"\                           __________________" + "\r\n");
                    // A pin row holds the left label, the left pin number after ┨, the right pin
                    // number before ┠, and then the right label. Left pins count down from 1 and
                    // right pins count up from the bottom. With 6 pins, left pin k faces pin 7−k,
                    // so 1 faces 6.
                    sb.Append(@"\            PA4/TK6/CIN-  ┨1              6┠   PA5/INT0/PRSTB/VPP" + "\r\n");
                    sb.Append(@"\                GND/AGND  ┨2              5┠   PA6/TK8/PA7/CS" + "\r\n");
                    sb.Append(@"\       PA3/PWM1/TK5/CIN-  ┨3              4┠   VDD/AVDD" + "\r\n");
                    // Bottom edge of the outline. It uses heavy box-drawing characters, and the
                    // two-character-wide glyphs let a shorter run span the same width as the top
                    // edge.
                    sb.Append(@"\                          ┗━━━━━━━━┛" + "\r\n");
                    // The caption repeats the chip and package code and gives the package
                    // description in parentheses.
                    sb.Append(@"\                       PMS164-2N06(DFN-2*2mm)" + "\r\n");
                }
                // The same pin count as 2N06 but a different pin order. Pin 3 carries the
                // PA5/INT0/PRSTB/VPP label here, while 2N06 has it on pin 6, so a caller must pass
                // the exact code.
                if ( pack == "U06")
                {
                    sb.Append(@"\                           __________________" + "\r\n");
                    sb.Append(@"\            PA4/TK6/CIN-  ┨1              6┠   PA3/PWM1/TK5/CIN-" + "\r\n");
                    sb.Append(@"\                GND/AGND  ┨2              5┠   VDD/AVDD" + "\r\n");
                    sb.Append(@"\      PA5/INT0/PRSTB/VPP  ┨3              4┠   PA6/TK8/PA7/CS" + "\r\n");
                    sb.Append(@"\                          ┗━━━━━━━━┛" + "\r\n");
                    sb.Append(@"\                       PMS164-U06(SOT23-6 60mil)" + "\r\n");
                }
                // The 8-pin SOP codes draw a gap in the top edge for the \---/ notch. The
                // full-width space inside the top line keeps the notch over the body.
                if (pack ==  "S08A")
                {
                    sb.Append(@"\                           _______　   ______" + "\r\n");
                    // The ● after pin number 1 marks pin 1 next to the notch. With 8 pins, left
                    // pin k faces pin 9−k, so this row pairs 1 with 8.
                    sb.Append(@"\                VDD/AVDD  ┨1 ●  \---/    8┠   GND/AGND" + "\r\n");
                    sb.Append(@"\                  PA7/CS  ┨2              7┠   PA0/INT0/TK7" + "\r\n");
                    sb.Append(@"\                 PA6/TK8  ┨3              6┠   PA4/TK6/CIN-" + "\r\n");
                    sb.Append(@"\      PA5/INT0/PRSTB/VPP  ┨4              5┠   PA3/PWM1/TK5/CIN-" + "\r\n");
                    sb.Append(@"\                          ┗━━━━━━━━┛" + "\r\n");
                    sb.Append(@"\                       PMS164-S08A(SOP8-150mil)" + "\r\n");
                }

                // Same outline as S08A with a different pin assignment. The supply pins move to 3
                // and 4, and PB0/INT1/TK11 appears on pin 6.
                if ( pack == "S08B")
                {
                    sb.Append(@"\                           _______　   ______" + "\r\n");
                    sb.Append(@"\      PA5/INT0/PRSTB/VPP  ┨1 ●  \---/    8┠   PA4/TK6/CIN-" + "\r\n");
                    sb.Append(@"\                  PA7/CS  ┨2              7┠   PA3/PWM1/TK5/CIN-" + "\r\n");
                    sb.Append(@"\                VDD/AVDD  ┨3              6┠   PB0/INT1/TK11" + "\r\n");
                    sb.Append(@"\                GND/AGND  ┨4              5┠   PA6/TK8" + "\r\n");
                    sb.Append(@"\                          ┗━━━━━━━━┛" + "\r\n");
                    sb.Append(@"\                       PMS164-S08B(SOP8-150mil)" + "\r\n");
                }

                // 8-pin drawing without a notch. Left pins 1 to 4 face right pins 8 to 5, so row 3
                // pairs pin 3 with 8+1−3 = 6.
                if ( pack == "2N08" )
                {
                    sb.Append(@"\                           __________________" + "\r\n");
                    sb.Append(@"\            PA4/TK6/CIN-  ┨1              8┠   PA3/PWM1/TK5/CIN-" + "\r\n");
                    sb.Append(@"\                GND/AGND  ┨2              7┠   PA5/INT0/PRSTB/VPP" + "\r\n");
                    sb.Append(@"\           PB0/INT1/TK11  ┨3              6┠   PA6/TK8/PA7/CS" + "\r\n");
                    sb.Append(@"\       PB7/PWM2/TK4/CIN-  ┨4              5┠   VDD/AVDD" + "\r\n");
                    sb.Append(@"\                          ┗━━━━━━━━┛" + "\r\n");
                    sb.Append(@"\                       PMS164-2N08(DFN-2*2mm)" + "\r\n");
                }

                // 10-pin outline. Pin numbers reach two digits on the right, so the right number
                // takes one more column and the space before it shrinks to keep ┠ aligned.
                if ( pack == "EY10B")
                {
                    sb.Append(@"\                           _______　   ______" + "\r\n");
                    sb.Append(@"\       PB6/PWM2/TK3/CIN-  ┨1 ●  \---/   10┠   PB5/PWM2/TK2" + "\r\n");
                    sb.Append(@"\       PB7/PWM2/TK4/CIN-  ┨2              9┠   PB2/PWM1/TK9" + "\r\n");
                    sb.Append(@"\                VDD/AVDD  ┨3              8┠   GND/AGND" + "\r\n");
                    sb.Append(@"\          PA6/TK8/PA7/CS  ┨4              7┠   PA4/TK6/CIN-" + "\r\n");
                    sb.Append(@"\      PA5/INT0/PRSTB/VPP  ┨5              6┠   PA3/PWM1/TK5/CIN-" + "\r\n");
                    sb.Append(@"\                          ┗━━━━━━━━┛" + "\r\n");
                    sb.Append(@"\                       PMS164-EY10B(ESSOP10-150mil)" + "\r\n");
                }

                // The largest PMS164 drawing has 16 pins, so left pin k faces 17−k. For example,
                // pin 3 faces 14.
                if ( pack ==  "S16")
                {
                    // The leading characters include full-width spaces, not ordinary ones, so the
                    // visible indent depends on how the viewer renders them.
                    sb.Append(@"\　　　　                   _______　   ______" + "\r\n");
                    sb.Append(@"\            PB4/PWM1/TK1  ┨1 ●  \---/   16┠   PB3/TK10" + "\r\n");
                    sb.Append(@"\            PB5/PWM2/TK2  ┨2             15┠   PB2/PWM1/TK9" + "\r\n");
                    sb.Append(@"\       PB6/PWM2/TK3/CIN-  ┨3             14┠   PB1/TK12" + "\r\n");
                    sb.Append(@"\       PB7/PWM2/TK4/CIN-  ┨4             13┠   PB0/INT1/TK11" + "\r\n");
                    sb.Append(@"\                VDD/AVDD  ┨5             12┠   GND/AGND" + "\r\n");
                    // Here the left label ends one column earlier, with an extra space before ┨.
                    // The returned line keeps exactly this spacing.
                    sb.Append(@"\                 PA7/CS   ┨6             11┠   PA0/INT0/TK7" + "\r\n");
                    sb.Append(@"\                 PA6/TK8  ┨7             10┠   PA4/TK6/CIN-" + "\r\n");
                    // The label fills the column, so only one space stands before ┨ on this row.
                    // That keeps the border in line with the rows above.
                    sb.Append(@"\       PA5/INT0/PRSTB/VPP ┨8              9┠   PA3/PWM1/TK5/CIN-" + "\r\n");
                    sb.Append(@"\                          ┗━━━━━━━━┛" + "\r\n");
                    // The caption is indented with tab characters rather than spaces. Its position
                    // therefore depends on the tab width of whatever shows the text.
                    sb.Append(@"\						PMS164-S16(SOP16-150mil)" + "\r\n");
                }
            }//PMS164
            else if (chip == "PMS161")
            {
                // PMS161 accepts U06A, U06B, S08A, S08B, 2N08A, 2N08B and 2N06. Its labels use TK0
                // to TK4 numbering, not the PMS164 touch-key numbers.
                if ( pack == "U06A")
                {
                    sb.Append(@"\                           __________________" + "\r\n");
                    // Left pins 1 to 3 face right pins 6 to 4, so pin 1 faces 6.
                    sb.Append(@"\            PA4/TK3/CIN-  ┨1              6┠   PA3/TK2/CIN-" + "\r\n");
                    sb.Append(@"\                GND/AGND  ┨2              5┠   VDD/AVDD" + "\r\n");
                    sb.Append(@"\  PA5/TK0/INT0/PRSTB/VPP  ┨3              4┠   PA6/TK1/PA7/CS" + "\r\n");
                    sb.Append(@"\                          ┗━━━━━━━━┛" + "\r\n");
                    sb.Append(@"\                       PMS161-U06A(SOT23-6 60mil)" + "\r\n");
                }

                // U06B has the same outline as U06A, with pins 3 and 6 swapped. PA3 sits on pin 3
                // and the PA5 label on pin 6.
                if ( pack == "U06B")
                {
                    sb.Append(@"\                           __________________" + "\r\n");
                    sb.Append(@"\            PA4/TK3/CIN-  ┨1              6┠   PA5/TK0/INT0/PRSTB/VPP" + "\r\n");
                    sb.Append(@"\                GND/AGND  ┨2              5┠   VDD/AVDD" + "\r\n");
                    sb.Append(@"\            PA3/TK2/CIN-  ┨3              4┠   PA6/TK1/PA7/CS" + "\r\n");
                    sb.Append(@"\                          ┗━━━━━━━━┛" + "\r\n");
                    sb.Append(@"\                       PMS161-U06B(SOT23-6 60mil)" + "\r\n");
                }

                // The 8-pin notched drawing for PMS161. PA0/INT0/TK4 takes pin 7, where PMS164
                // S08A shows PA0/INT0/TK7.
                if ( pack == "S08A")
                {
                    sb.Append(@"\                           _______　   ______" + "\r\n");
                    sb.Append(@"\                VDD/AVDD  ┨1 ●  \---/    8┠   GND/AGND" + "\r\n");
                    sb.Append(@"\                  PA7/CS  ┨2              7┠   PA0/INT0/TK4" + "\r\n");
                    sb.Append(@"\                 PA6/TK1  ┨3              6┠   PA4/TK3/CIN-" + "\r\n");
                    sb.Append(@"\  PA5/TK0/INT0/PRSTB/VPP  ┨4              5┠   PA3/TK2/CIN-" + "\r\n");
                    sb.Append(@"\                          ┗━━━━━━━━┛" + "\r\n");
                    sb.Append(@"\                       PMS161-S08A(SOP8-150mil)" + "\r\n");
                }

                // Supply pins sit on 3 and 4 as in the PMS164 S08B layout, but pin 6 carries
                // PA0/INT0/TK4 instead of a port B pin.
                if ( pack == "S08B")
                {
                    sb.Append(@"\                           _______　   ______" + "\r\n");
                    sb.Append(@"\  PA5/TK0/INT0/PRSTB/VPP  ┨1 ●  \---/    8┠   PA4/TK3/CIN-" + "\r\n");
                    sb.Append(@"\                  PA7/CS  ┨2              7┠   PA3/TK2/CIN-" + "\r\n");
                    sb.Append(@"\                VDD/AVDD  ┨3              6┠   PA0/INT0/TK4" + "\r\n");
                    sb.Append(@"\                GND/AGND  ┨4              5┠   PA6/TK1" + "\r\n");
                    sb.Append(@"\                          ┗━━━━━━━━┛" + "\r\n");
                    sb.Append(@"\                       PMS161-S08B(SOP8-150mil)" + "\r\n");
                }

                // The two DFN codes 2N08A and 2N08B share an outline and differ in which signals
                // sit on pins 3, 4, 6 and 7.
                if ( pack == "2N08A")
                {
                    sb.Append(@"\                           __________________" + "\r\n");
                    sb.Append(@"\            PA4/TK3/CIN-  ┨1              8┠   PA3/TK2/CIN-" + "\r\n");
                    sb.Append(@"\                GND/AGND  ┨2              7┠   PA5/TK0/INT0/PRSTB/VPP" + "\r\n");
                    // Pin 3 pairs with 8+1−3 = 6, as every row in this block follows the n+1−k
                    // rule.
                    sb.Append(@"\            PB0/INT0/TK4  ┨3              6┠   PA6/TK1" + "\r\n");
                    sb.Append(@"\                  PA7/CS  ┨4              5┠   VDD/AVDD" + "\r\n");
                    sb.Append(@"\                          ┗━━━━━━━━┛" + "\r\n");
                    sb.Append(@"\                       PMS161-2N08A(DFN-2*2mm)" + "\r\n");
                }

                // In 2N08B, pin 7 carries PA0/INT0/TK4 and pin 3 carries the PA5 reset and
                // programming label.
                if (pack == "2N08B")
                {
                    sb.Append(@"\                           __________________" + "\r\n");
                    sb.Append(@"\            PA4/TK3/CIN-  ┨1              8┠   PA3/TK2/CIN-" + "\r\n");
                    sb.Append(@"\                GND/AGND  ┨2              7┠   PA0/INT0/TK4" + "\r\n");
                    sb.Append(@"\  PA5/TK0/INT0/PRSTB/VPP  ┨3              6┠   PA7/CS" + "\r\n");
                    sb.Append(@"\                 PA6/TK1  ┨4              5┠   VDD/AVDD" + "\r\n");
                    sb.Append(@"\                          ┗━━━━━━━━┛" + "\r\n");
                    sb.Append(@"\                       PMS161-2N08B(DFN-2*2mm)" + "\r\n");
                }

                // Six-pin DFN for PMS161. PA6/TK1 and PA7/CS share the single pin 5.
                if ( pack == "2N06")
                {
                    sb.Append(@"\                           __________________" + "\r\n");
                    sb.Append(@"\            PA4/TK3/CIN-  ┨1              6┠   PA5/TK0/INT0/PRSTB/VPP" + "\r\n");
                    sb.Append(@"\                GND/AGND  ┨2              5┠   PA6/TK1/PA7/CS" + "\r\n");
                    sb.Append(@"\            PA3/TK2/CIN-  ┨3              4┠   VDD/AVDD" + "\r\n");
                    sb.Append(@"\                          ┗━━━━━━━━┛" + "\r\n");
                    sb.Append(@"\                       PMS161-2N06(DFN-2*2mm)" + "\r\n");
                }
            }//PMS161

            else if (chip == "PFC161")
            {
                // PFC161 accepts S08A, S08B, EY10, U06 and 2N08. Its notched drawings use a top
                // edge and bottom edge one character narrower than the other chips' notched
                // drawings.
                if ( pack == "S08A")
                {
                    sb.Append(@"\                           ______　   _____" + "\r\n");
                    sb.Append(@"\                VDD/AVDD  ┨1 ● \---/   8┠   GND/AGND" + "\r\n");
                    // Right pin numbers sit one column closer to the body than in the PMS164 and
                    // PMS161 drawings, matching the narrower top and bottom edges.
                    sb.Append(@"\             PA7/CS/TK10  ┨2            7┠   PA0/INT0/TK7/PWMTM2" + "\r\n");
                    sb.Append(@"\                 PA6/TK8  ┨3            6┠   PA4/TK6/PWMTM3" + "\r\n");
                    // This left label is long enough to fill the whole label column, so it starts
                    // right after the backslash with no indent.
                    sb.Append(@"\PA5/INT0/PRSTB/TK9/PWMTM3 ┨4            5┠   PA3/TK5/PWMTK2" + "\r\n");
                    sb.Append(@"\                          ┗━━━━━━━┛" + "\r\n");
                    sb.Append(@"\                       PFC161-S08A(SOP8A-150mil)" + "\r\n");
                }

                // Pin 1 carries the PA5 reset label here, while S08A puts it on pin 4. Supply and
                // ground move to pins 3 and 4.
                if ( pack == "S08B")
                {
                    sb.Append(@"\                           ______　   _____" + "\r\n");
                    sb.Append(@"\PA5/INT0/PRSTB/TK9/PWMTM3 ┨1 ● \---/   8┠   PA4/TK6/PWMTM3" + "\r\n");
                    sb.Append(@"\             PA7/CS/TK10  ┨2            7┠   PA3/TK5/PWMTM2" + "\r\n");
                    sb.Append(@"\                VDD/AVDD  ┨3            6┠   PB0/INT1/TK11/PWMTM2" + "\r\n");
                    sb.Append(@"\                GND/AGND  ┨4            5┠   PA6/TK8" + "\r\n");
                    sb.Append(@"\                          ┗━━━━━━━┛" + "\r\n");
                    sb.Append(@"\                       PFC161-S08B(SOP8B-150mil)" + "\r\n");
                }

                // Ten pins, so left pin k faces 11−k. For example, pin 2 VDD/AVDD faces pin 9
                // GND/AGND.
                if ( pack == "EY10")
                {
                    sb.Append(@"\　　　　                   ______　   _____" + "\r\n");
                    // Right-hand labels in this drawing list the TK name first, such as TK11/PB0,
                    // and are returned in that order.
                    sb.Append(@"\  PB7/CS/CIN-/PWMTM2/TK4  ┨1 ● \---/  10┠   TK11/PB0/INT1/PWMTM2" + "\r\n");
                    sb.Append(@"\                VDD/AVDD  ┨2            9┠   GND/AGND" + "\r\n");
                    sb.Append(@"\          PA7/CS/TK10/X1  ┨3            8┠   TK7/PA0/INT0" + "\r\n");
                    sb.Append(@"\              PA6/TK8/X2  ┨4            7┠   TK6/PA4" + "\r\n");
                    sb.Append(@"\PA5/INT0/PRSTB/TK9/PWMTM3 ┨5            6┠   TK5/PA3/PWMTM2" + "\r\n");
                    sb.Append(@"\                          ┗━━━━━━━┛" + "\r\n");
                    // The caption is tab-indented like the PMS164 S16 caption.
                    sb.Append(@"\						PFC161-EY10(ESSOP10-150mil)" + "\r\n");
                }

                // Six pins without a notch. PA6 and PA7/CS share pin 4.
                if ( pack == "U06")
                {
                    sb.Append(@"\                           __________________" + "\r\n");
                    sb.Append(@"\                 TK6/PA4  ┨1              6┠   TK5/PA3/PWMTM2" + "\r\n");
                    sb.Append(@"\                GND/AGND  ┨2              5┠   VDD/AVDD" + "\r\n");
                    sb.Append(@"\PA5/INT0/PRSTB/TK9/PWMTM3 ┨3              4┠   PA6/PA7/CS" + "\r\n");
                    sb.Append(@"\                          ┗━━━━━━━━┛" + "\r\n");
                    sb.Append(@"\                       PFC161-U06(SOT-6 60mil)" + "\r\n");
                }

                // The 8-pin DFN for PFC161. Pin 3 faces pin 6 and pin 4 faces pin 5.
                if ( pack == "2N08")
                {
                    sb.Append(@"\                           __________________" + "\r\n");
                    sb.Append(@"\                 TK6/PA4  ┨1              8┠   TK5/PA3/PWMTM2" + "\r\n");
                    sb.Append(@"\                GND/AGND  ┨2              7┠   PA5/INT0/PRSTB/TK9/PWMTM3" + "\r\n");
                    sb.Append(@"\    TK11/PB0/INT1/PWMTM2  ┨3              6┠   PA6/PA7/CS" + "\r\n");
                    sb.Append(@"\       PB7/CS/PWMTM2/TK4  ┨4              5┠   VDD/AVDD" + "\r\n");
                    sb.Append(@"\                          ┗━━━━━━━━┛" + "\r\n");
                    sb.Append(@"\                       PFC161-2N08(DFN-2*2mm)" + "\r\n");
                }
            }//PFC161

            else if (chip == "PGC464")
            {
                // PGC464 package codes name two packages joined by a slash, and the whole string
                // must be passed. For example, "S08" alone matches nothing and yields an empty
                // result. The accepted codes are S08/D08, S14/D14, S16/D16, S20/H20, S24/D24 and
                // S28/D28.
                if ( pack == "S08/D08")
                {
                    // PGC464 and PMS163 use a double-line box. Its horizontal position comes from
                    // leading tabs, so alignment with the pin rows holds only for the tab width
                    // the text was laid out with.
                    sb.Append(@"\				╔═══════════╗" + "\r\n");
                    // The ● marks the pin 1 corner and ╰╯ draws the notch at the top edge.
                    sb.Append(@"\				║●		╰╯		║" + "\r\n");
                    // Pins attach with ╣ on the left and ╠ on the right. Tabs pad between the
                    // number columns, and the text also contains a space before the tab.
                    sb.Append(@"\ 	   VDD/AVDD ╣1					   8╠ GND/AGND" + "\r\n");
                    // A blank side-wall row follows each pin row, so an 8-pin drawing has 4 pin
                    // rows, 4 spacer rows, the top and bottom edges, and captions.
                    sb.Append(@"\				║						║" + "\r\n");
                    sb.Append(@"\	    TK8/PA6 ╣2					   7╠ PA4/TK6" + "\r\n");
                    sb.Append(@"\				║						║" + "\r\n");
                    sb.Append(@"\	   TK17/PA5	╣3					   6╠ PA3/TK5" + "\r\n");
                    sb.Append(@"\				║						║" + "\r\n");
                    sb.Append(@"\	    TK4/PB7	╣4			    	   5╠ PB1/TK12" + "\r\n");
                    sb.Append(@"\				║						║" + "\r\n");
                    sb.Append(@"\				╚═══════════╝" + "\r\n");
                    // Both package names share one drawing, so two caption lines are appended, one
                    // for each name in the key.
                    sb.Append(@"\						PGC464 - S08" + "\r\n");
                    sb.Append(@"\						PGC464 - D08" + "\r\n");
                }

                // Fourteen pins, so left pin k faces 15−k. Pins 14 and 13 both carry GND/AGND.
                if ( pack == "S14/D14")
                {
                    sb.Append(@"\				╔═══════════╗" + "\r\n");
                    sb.Append(@"\				║●		╰╯		║" + "\r\n");
                    sb.Append(@"\ 	   VDD/AVDD ╣1					  14╠ GND/AGND" + "\r\n");
                    sb.Append(@"\				║						║" + "\r\n");
                    sb.Append(@"\	    CS0/PA7	╣2					  13╠ GND/AGND" + "\r\n");
                    sb.Append(@"\				║						║" + "\r\n");
                    sb.Append(@"\	    TK8/PA6	╣3					  12╠ PC0/TK15" + "\r\n");
                    sb.Append(@"\				║						║" + "\r\n");
                    // An extra space and tab before the right number keeps ╠ in line even though
                    // 11 has two digits.
                    sb.Append(@"\	   TK17/PA5	╣4			    	  11╠ PC5/TK21" + "\r\n");
                    sb.Append(@"\				║						║" + "\r\n");
                    sb.Append(@"\	    TK4/PB7	╣5					  10╠ PA0/TK7" + "\r\n");
                    sb.Append(@"\				║						║" + "\r\n");
                    sb.Append(@"\	    TK1/PB4	╣6					   9╠ PA4/TK6" + "\r\n");
                    sb.Append(@"\				║						║" + "\r\n");
                    sb.Append(@"\	    TK2/PB5	╣7					   8╠ PA1/TK13" + "\r\n");
                    sb.Append(@"\				║						║" + "\r\n");
                    sb.Append(@"\				╚═══════════╝" + "\r\n");
                    sb.Append(@"\						PGC464 - S14" + "\r\n");
                    sb.Append(@"\						PGC464 - D14" + "\r\n");
                }

                // Sixteen pins: pin 1 faces 16 and pin 8 faces 9. Pins 2, 5 and 8 all carry
                // CS-related labels.
                if ( pack == "S16/D16")
                {
                    sb.Append(@"\				╔═══════════╗" + "\r\n");
                    sb.Append(@"\				║●		╰╯		║" + "\r\n");
                    sb.Append(@"\ 	   VDD/AVDD ╣1					  16╠ GND/AGND" + "\r\n");
                    sb.Append(@"\				║						║" + "\r\n");
                    sb.Append(@"\	    CS0/PA7	╣2					  15╠ PA0/TK7" + "\r\n");
                    sb.Append(@"\				║						║" + "\r\n");
                    sb.Append(@"\	   TK19/PC3	╣3					  14╠ PA4/TK6" + "\r\n");
                    sb.Append(@"\				║						║" + "\r\n");
                    sb.Append(@"\	   TK20/PC4	╣4			    	  13╠ PA3/TK5" + "\r\n");
                    sb.Append(@"\				║						║" + "\r\n");
                    sb.Append(@"\	  CS/X1/PA7	╣5					  12╠ PB3/TK10" + "\r\n");
                    sb.Append(@"\				║						║" + "\r\n");
                    sb.Append(@"\	 TK8/X2/PA6	╣6					  11╠ PB1/TK12" + "\r\n");
                    sb.Append(@"\				║						║" + "\r\n");
                    sb.Append(@"\	   TK14/PA2	╣7					  10╠ PB0/TK11" + "\r\n");
                    sb.Append(@"\				║						║" + "\r\n");
                    sb.Append(@"\	TK17/CS/PA5	╣8					   9╠ PB2/TK9" + "\r\n");
                    sb.Append(@"\				║						║" + "\r\n");
                    sb.Append(@"\				╚═══════════╝" + "\r\n");
                    sb.Append(@"\						PGC464 - S16" + "\r\n");
                    sb.Append(@"\						PGC464 - D16" + "\r\n");
                }

                // Twenty pins, so left pin k faces 21−k. The supply label appears as AVDD/VDD on
                // pin 2, and pin 1 starts with PC2.
                if ( pack == "S20/H20")
                {
                    sb.Append(@"\				╔═══════════╗" + "\r\n");
                    sb.Append(@"\				║●		╰╯		║" + "\r\n");
                    sb.Append(@"\ 	   TK16/PC2 ╣1					  20╠ PC1/TK18" + "\r\n");
                    sb.Append(@"\				║						║" + "\r\n");
                    sb.Append(@"\	   AVDD/VDD	╣2					  19╠ GND/AGND" + "\r\n");
                    sb.Append(@"\				║						║" + "\r\n");
                    sb.Append(@"\	   TK19/PC3	╣3					  18╠ PC0/TK15" + "\r\n");
                    sb.Append(@"\				║						║" + "\r\n");
                    sb.Append(@"\	    CS0/PA7	╣4					  17╠ PA0/TK7" + "\r\n");
                    sb.Append(@"\				║						║" + "\r\n");
                    sb.Append(@"\	    TK8/PA6	╣5			    	  16╠ PA4/TK6" + "\r\n");
                    sb.Append(@"\				║						║" + "\r\n");
                    sb.Append(@"\  TK17/CS1/PA5	╣6					  15╠ PA3/TK5" + "\r\n");
                    sb.Append(@"\				║						║" + "\r\n");
                    sb.Append(@"\	    TK4/PB7	╣7					  14╠ PB3/TK10" + "\r\n");
                    sb.Append(@"\				║						║" + "\r\n");
                    sb.Append(@"\	    TK1/PB4	╣8					  13╠ PB1/TK12" + "\r\n");
                    sb.Append(@"\				║						║" + "\r\n");
                    sb.Append(@"\	    TK2/PB5	╣9					  12╠ PB3/TK10" + "\r\n");
                    sb.Append(@"\				║						║" + "\r\n");
                    // Pin 10 is the first two-digit left number, so one tab is dropped after it to
                    // keep the right column aligned.
                    sb.Append(@"\		TK3/PB6	╣10				  11╠ PB2/TK9" + "\r\n");
                    sb.Append(@"\				║						║" + "\r\n");
                    sb.Append(@"\				╚═══════════╝" + "\r\n");
                    sb.Append(@"\						PGC464 - S20" + "\r\n");
                    sb.Append(@"\						PGC464 - H20" + "\r\n");
                }

                // Twenty-four pins, so 25−k gives the facing pin. For example, pin 11 faces 14.
                if ( pack == "S24/D24")
                {
                    sb.Append(@"\				╔═══════════╗" + "\r\n");
                    sb.Append(@"\				║●		╰╯		║" + "\r\n");
                    sb.Append(@"\ 	   TK16/PC2 ╣1					  24╠ PC1/TK18" + "\r\n");
                    sb.Append(@"\				║						║" + "\r\n");
                    sb.Append(@"\	   AVDD/VDD	╣2					  23╠ GND/AGND" + "\r\n");
                    sb.Append(@"\				║						║" + "\r\n");
                    sb.Append(@"\	   TK19/PC3	╣3					  22╠ PC0/TK15" + "\r\n");
                    sb.Append(@"\				║						║" + "\r\n");
                    sb.Append(@"\	   TK20/PC4	╣4			    	  21╠ PC5/TK21" + "\r\n");
                    sb.Append(@"\				║						║" + "\r\n");
                    sb.Append(@"\	  CS/X1/PA7	╣5					  20╠ PA0/TK7" + "\r\n");
                    sb.Append(@"\				║						║" + "\r\n");
                    sb.Append(@"\	 TK8/X2/PA6	╣6					  19╠ PA4/TK6" + "\r\n");
                    sb.Append(@"\				║						║" + "\r\n");
                    sb.Append(@"\	   TK14/PA2	╣7					  18╠ PA1/TK13" + "\r\n");
                    sb.Append(@"\				║						║" + "\r\n");
                    sb.Append(@"\	TK17/CS/PA5	╣8					  17╠ PA3/TK5" + "\r\n");
                    sb.Append(@"\				║						║" + "\r\n");
                    sb.Append(@"\		TK4/PB7	╣9					  16╠ PB3/TK10" + "\r\n");
                    sb.Append(@"\				║						║" + "\r\n");
                    sb.Append(@"\		TK1/PB4	╣10				  15╠ PB1/TK12" + "\r\n");
                    sb.Append(@"\				║						║" + "\r\n");
                    sb.Append(@"\  	   TK22/PC6	╣11			  	  14╠ PC7/TK23" + "\r\n");
                    sb.Append(@"\				║						║" + "\r\n");
                    sb.Append(@"\		TK3/PB6	╣12				  13╠ PB2/TK9" + "\r\n");
                    sb.Append(@"\				║						║" + "\r\n");
                    sb.Append(@"\				╚═══════════╝" + "\r\n");
                    sb.Append(@"\						PGC464 - S24" + "\r\n");
                    sb.Append(@"\						PGC464 - D24" + "\r\n");
                }

                // Twenty-eight pins, the largest drawing. Pin k faces 29−k, and pin 14 faces 15 on
                // the last row.
                if ( pack == "S28/D28")
                {
                    sb.Append(@"\				╔═══════════╗" + "\r\n");
                    sb.Append(@"\				║●		╰╯		║" + "\r\n");
                    sb.Append(@"\ 	   TK16/PC2 ╣1					  28╠ PC1/TK18" + "\r\n");
                    sb.Append(@"\				║						║" + "\r\n");
                    sb.Append(@"\	   AVDD/VDD	╣2					  27╠ GND/AGND" + "\r\n");
                    sb.Append(@"\				║						║" + "\r\n");
                    sb.Append(@"\	   TK19/PC3	╣3					  26╠ PC0/TK15" + "\r\n");
                    sb.Append(@"\				║						║" + "\r\n");
                    sb.Append(@"\	   TK20/PC4	╣4			    	  25╠ PC5/TK21" + "\r\n");
                    sb.Append(@"\				║						║" + "\r\n");
                    sb.Append(@"\	  CS/X1/PA7	╣5					  24╠ PA0/TK7" + "\r\n");
                    sb.Append(@"\				║						║" + "\r\n");
                    sb.Append(@"\	 TK8/X2/PA6	╣6					  23╠ PA4/TK6" + "\r\n");
                    sb.Append(@"\				║						║" + "\r\n");
                    sb.Append(@"\	   TK14/PA2	╣7					  22╠ PA1/TK13" + "\r\n");
                    sb.Append(@"\				║						║" + "\r\n");
                    sb.Append(@"\	TK17/CS/PA5	╣8					  21╠ PA3/TK5" + "\r\n");
                    sb.Append(@"\				║						║" + "\r\n");
                    sb.Append(@"\		TK4/PB7	╣9					  20╠ PB3/TK10" + "\r\n");
                    sb.Append(@"\				║						║" + "\r\n");
                    sb.Append(@"\		TK1/PB4	╣10				  19╠ PB1/TK12" + "\r\n");
                    sb.Append(@"\				║						║" + "\r\n");
                    sb.Append(@"\  	   TK22/PC6	╣11			  	  18╠ PC7/TK23" + "\r\n");
                    sb.Append(@"\				║						║" + "\r\n");
                    sb.Append(@"\		TK2/PB5	╣12				  17╠ PB0/TK11" + "\r\n");
                    sb.Append(@"\				║						║" + "\r\n");
                    // The ★ marks are part of the pin 13 and pin 16 labels and are returned
                    // unchanged. Pin 16 shows only PD1 with no TK name.
                    sb.Append(@"\ 	  ★TK0/PD0	╣13			  	  16╠ PD1★" + "\r\n");
                    sb.Append(@"\				║						║" + "\r\n");
                    sb.Append(@"\		TK3/PB6	╣14				  15╠ PB2/TK9" + "\r\n");
                    sb.Append(@"\				║						║" + "\r\n");
                    sb.Append(@"\				╚═══════════╝" + "\r\n");
                    // The two caption lines follow the two names in the S28/D28 key.
                    sb.Append(@"\						PGC464 - S28" + "\r\n");
                    sb.Append(@"\						PGC464 - D28" + "\r\n");
                }
            }//PGC464

            else if (chip == "PMS163")
            {
                // PMS163 accepts S16A, S16B, S14, 1J16A/2J16A, M10, 4N10, S08 and U06. Its box is
                // indented one tab less than the PGC464 drawings.
                if ( pack == "S16A")
                {
                    sb.Append(@"\			╔═══════════╗" + "\r\n");
                    sb.Append(@"\			║●		╰╯		║" + "\r\n");
                    // With 16 pins, pin 1 faces 16. S16A has VDD on pin 1 and GND on pin 16, and
                    // S16B swaps them.
                    sb.Append(@"\  VDD/AVDD ╣1					  16╠ GND/AGND" + "\r\n");
                    sb.Append(@"\			║						║" + "\r\n");
                    sb.Append(@"\   PA7/TK3	╣2					  15╠ TK4/PA0/CS1" + "\r\n");
                    sb.Append(@"\			║						║" + "\r\n");
                    sb.Append(@"\   PA6/CS0	╣3					  14╠ TK1/PA4" + "\r\n");
                    sb.Append(@"\			║						║" + "\r\n");
                    sb.Append(@"\   PA5/TK2	╣4			    	  13╠ TK0/PA3" + "\r\n");
                    sb.Append(@"\			║						║" + "\r\n");
                    sb.Append(@"\   PB7/TK9	╣5					  12╠ TK5/PB3" + "\r\n");
                    sb.Append(@"\			║						║" + "\r\n");
                    sb.Append(@"\  PB4/TK10	╣6					  11╠ TK6/PB1" + "\r\n");
                    sb.Append(@"\			║						║" + "\r\n");
                    sb.Append(@"\  PB5/TK11	╣7					  10╠ TK7/PB0" + "\r\n");
                    sb.Append(@"\			║						║" + "\r\n");
                    sb.Append(@"\  PB6/TK12	╣8					   9╠ TK8/PB2" + "\r\n");
                    sb.Append(@"\			║						║" + "\r\n");
                    sb.Append(@"\			╚═══════════╝" + "\r\n");
                    sb.Append(@"\			PMS163-S16A(SOP16A-150mil)" + "\r\n");
                }

                // Identical to S16A except the first pin row, where ground and supply trade
                // places.
                if ( pack == "S16B")
                {
                    sb.Append(@"\			╔═══════════╗" + "\r\n");
                    sb.Append(@"\			║●		╰╯		║" + "\r\n");
                    sb.Append(@"\  GND/AGND ╣1					  16╠ VDD/AVDD" + "\r\n");
                    sb.Append(@"\			║						║" + "\r\n");
                    sb.Append(@"\   PA7/TK3	╣2					  15╠ TK4/PA0/CS1" + "\r\n");
                    sb.Append(@"\			║						║" + "\r\n");
                    sb.Append(@"\   PA6/CS0	╣3					  14╠ TK1/PA4" + "\r\n");
                    sb.Append(@"\			║						║" + "\r\n");
                    sb.Append(@"\   PA5/TK2	╣4			    	  13╠ TK0/PA3" + "\r\n");
                    sb.Append(@"\			║						║" + "\r\n");
                    sb.Append(@"\   PB7/TK9	╣5					  12╠ TK5/PB3" + "\r\n");
                    sb.Append(@"\			║						║" + "\r\n");
                    sb.Append(@"\  PB4/TK10	╣6					  11╠ TK6/PB1" + "\r\n");
                    sb.Append(@"\			║						║" + "\r\n");
                    sb.Append(@"\  PB5/TK11	╣7					  10╠ TK7/PB0" + "\r\n");
                    sb.Append(@"\			║						║" + "\r\n");
                    sb.Append(@"\  PB6/TK12	╣8					   9╠ TK8/PB2" + "\r\n");
                    sb.Append(@"\			║						║" + "\r\n");
                    sb.Append(@"\			╚═══════════╝" + "\r\n");
                    sb.Append(@"\			PMS163-S16B(SOP16B-150mil)" + "\r\n");
                }

                // Fourteen pins, so the rows stop at pin 7 facing pin 8, and pin 1 faces 14.
                if ( pack == "S14")
                {
                    sb.Append(@"\			╔═══════════╗" + "\r\n");
                    sb.Append(@"\			║●		╰╯		║" + "\r\n");
                    sb.Append(@"\  VDD/AVDD ╣1					  14╠ GND/AGND" + "\r\n");
                    sb.Append(@"\			║						║" + "\r\n");
                    sb.Append(@"\   PA7/TK3	╣2					  13╠ TK4/PA0/CS1" + "\r\n");
                    sb.Append(@"\			║						║" + "\r\n");
                    sb.Append(@"\   PA6/CS0	╣3					  12╠ TK1/PA4" + "\r\n");
                    sb.Append(@"\			║						║" + "\r\n");
                    sb.Append(@"\   PA5/TK2	╣4			    	  11╠ TK0/PA3" + "\r\n");
                    sb.Append(@"\			║						║" + "\r\n");
                    sb.Append(@"\   PB7/TK9	╣5					  10╠ TK5/PB3" + "\r\n");
                    sb.Append(@"\			║						║" + "\r\n");
                    sb.Append(@"\  PB4/TK10	╣6					   9╠ TK6/PB1" + "\r\n");
                    sb.Append(@"\			║						║" + "\r\n");
                    sb.Append(@"\  PB5/TK11	╣7					   8╠ TK7/PB0" + "\r\n");
                    sb.Append(@"\			║						║" + "\r\n");
                    sb.Append(@"\			╚═══════════╝" + "\r\n");
                    sb.Append(@"\			PMS163-S14(SOP14-150mil)" + "\r\n");
                }

                // This single key covers both QFN sizes. The drawing gives pin numbers only, with
                // no signal labels.
                if ( pack == "1J16A/2J16A")
                {
                    sb.Append(@"\			╔═══════════╗" + "\r\n");
                    // Pins 16 to 13 are printed along the top edge, from left to right, after the
                    // pin 1 dot.
                    sb.Append(@"\			║● 16	 15	  14	13	║" + "\r\n");
                    // Side pins are numbered 1 to 4 down the left and 12 to 9 down the right, with
                    // no connector glyphs because nothing is labelled.
                    sb.Append(@"\   	    ║1					  12║" + "\r\n");
                    sb.Append(@"\			║						║" + "\r\n");
                    sb.Append(@"\   	    ║2					  11║" + "\r\n");
                    sb.Append(@"\			║						║" + "\r\n");
                    sb.Append(@"\   	    ║3					  10║" + "\r\n");
                    sb.Append(@"\			║						║" + "\r\n");
                    sb.Append(@"\   	    ║4			    	   9║" + "\r\n");
                    // Pins 5 to 8 run along the bottom edge, which completes the count-around
                    // order from 1 to 16.
                    sb.Append(@"\			║ 	 5 	  6	   7	8	║" + "\r\n");
                    sb.Append(@"\			╚═══════════╝" + "\r\n");
                    // Two captions follow, one for each QFN size in the key, with the 2J16A line
                    // first.
                    sb.Append(@"\			PMS163-2J16A(QFN4*4-16P-0.65pitch)" + "\r\n");
                    sb.Append(@"\			PMS163-1J16A(QFN3*3-16P-0.5pitch)" + "\r\n");
                }

                // Ten pins, so left pin k faces 11−k. M10 and 4N10 carry the same labels on the
                // same pins.
                if ( pack == "M10")
                {
                    sb.Append(@"\			╔═══════════╗" + "\r\n");
                    sb.Append(@"\			║●		╰╯		║" + "\r\n");
                    sb.Append(@"\  VDD/AVDD ╣1					  10╠ GND/AGND" + "\r\n");
                    sb.Append(@"\			║						║" + "\r\n");
                    sb.Append(@"\   PA6/CS0	╣2					   9╠ TK4/PA0/CS1" + "\r\n");
                    sb.Append(@"\			║						║" + "\r\n");
                    sb.Append(@"\   PA5/TK2	╣3					   8╠ TK1/PA4" + "\r\n");
                    sb.Append(@"\			║						║" + "\r\n");
                    sb.Append(@"\   PB7/TK9	╣4			    	   7╠ TK0/PA3" + "\r\n");
                    sb.Append(@"\			║						║" + "\r\n");
                    sb.Append(@"\  PB4/TK10	╣5					   6╠ TK6/PB1" + "\r\n");
                    sb.Append(@"\			║						║" + "\r\n");
                    sb.Append(@"\			╚═══════════╝" + "\r\n");
                    sb.Append(@"\			PMS163-M10(MSOP10-118mil)" + "\r\n");
                }

                // Same pin rows as M10, but the top row has no ╰╯ notch, only the pin 1 dot.
                if ( pack == "4N10")
                {
                    sb.Append(@"\			╔═══════════╗" + "\r\n");
                    sb.Append(@"\			║●		  			║" + "\r\n");
                    sb.Append(@"\  VDD/AVDD ╣1					  10╠ GND/AGND" + "\r\n");
                    sb.Append(@"\			║						║" + "\r\n");
                    sb.Append(@"\   PA6/CS0	╣2					   9╠ TK4/PA0/CS1" + "\r\n");
                    sb.Append(@"\			║						║" + "\r\n");
                    sb.Append(@"\   PA5/TK2	╣3					   8╠ TK1/PA4" + "\r\n");
                    sb.Append(@"\			║						║" + "\r\n");
                    sb.Append(@"\   PB7/TK9	╣4			    	   7╠ TK0/PA3" + "\r\n");
                    sb.Append(@"\			║						║" + "\r\n");
                    sb.Append(@"\  PB4/TK10	╣5					   6╠ TK6/PB1" + "\r\n");
                    sb.Append(@"\			║						║" + "\r\n");
                    sb.Append(@"\			╚═══════════╝" + "\r\n");
                    sb.Append(@"\			PMS163-4N10(DNF3*3-10P-0.5pitch)" + "\r\n");
                }

                // Eight pins: pin 1 VDD faces pin 8 GND, and pin 4 faces pin 5.
                if ( pack == "S08")
                {
                    sb.Append(@"\			╔═══════════╗" + "\r\n");
                    sb.Append(@"\			║●		╰╯		║" + "\r\n");
                    sb.Append(@"\  VDD/AVDD ╣1					   8╠ GND/AGND" + "\r\n");
                    sb.Append(@"\			║						║" + "\r\n");
                    sb.Append(@"\   PA6/CS0	╣2					   7╠ TK1/PA4" + "\r\n");
                    sb.Append(@"\			║						║" + "\r\n");
                    sb.Append(@"\   PA5/TK2	╣3					   6╠ TK0/PA3" + "\r\n");
                    sb.Append(@"\			║						║" + "\r\n");
                    sb.Append(@"\   PB7/TK9	╣4			    	   5╠ TK6/PB1" + "\r\n");
                    sb.Append(@"\			║						║" + "\r\n");
                    // This bottom edge ends with a trailing space before the line break, and that
                    // space is kept in the output.
                    sb.Append(@"\			╚═══════════╝ " + "\r\n");
                    sb.Append(@"\			PMS163-S08(SOP8-150mil)" + "\r\n");
                }

                // Three pin rows are drawn for this key, and the right-hand numbers run 8, 7 and
                // 6.
                if ( pack == "U06")
                {
                    sb.Append(@"\			╔═══════════╗" + "\r\n");
                    sb.Append(@"\			║●		╰╯		║" + "\r\n");
                    sb.Append(@"\   PA4/TK1 ╣1					   8╠ TK0/PA3" + "\r\n");
                    sb.Append(@"\			║						║" + "\r\n");
                    sb.Append(@"\  GND/AGND	╣2					   7╠ VDD/AVDD" + "\r\n");
                    sb.Append(@"\			║						║" + "\r\n");
                    sb.Append(@"\   PA6/CS0	╣3					   6╠ TK2/PA5" + "\r\n");
                    sb.Append(@"\			║						║" + "\r\n");
                    sb.Append(@"\			╚═══════════╝ " + "\r\n");
                    sb.Append(@"\			PMS163-U06(SOT23-6 60mil)" + "\r\n");
                }
            }//PMS163
            // Returns whatever was appended. The result is an empty string when the chip or
            // package matched nothing, and it is never null.
            return sb.ToString();
        }
    }
}

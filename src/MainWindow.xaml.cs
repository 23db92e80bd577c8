/*
 * Turns typed numbers into two kinds of configuration text. One group of inputs (textBox to
 * textBox3, checkBox and checkBox1) yields a comma-separated list of ExperiencePointsForLevel
 * entries plus an OverrideMaxExperiencePointsPlayer line, and another (textBox4 to textBox18,
 * checkBox2 to checkBox5) yields OverridePlayerLevelEngramPoints lines for up to five level
 * segments. Each generate handler greys the borders, calls a verify method that parses the boxes
 * into the int fields and marks failures red, and only on success passes those fields to a print
 * method. The fields link the two steps, so verification must run before printing.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Ark_Scripts_App
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>

    
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Filled by verifyt1 through int.TryParse and read by button_Click; a box that fails to
        /// parse leaves its field at 0.
        /// </summary>
        int strtlvl;
        int maxlvl;
        int strtexp;
        int expinc;

        /// <summary>
        /// Each triple holds start level, end level and engram count for one segment, written by
        /// parsetry through verifyt2. Segments 2 to 5 are re-parsed only when their checkbox chain
        /// is ticked, so an unticked segment keeps older values, but it is not printed either.
        /// </summary>
        int lvlseg1s;
        int lvlseg1e;
        int eng1;

        int lvlseg2s;
        int lvlseg2e;
        int eng2;

        int lvlseg3s;
        int lvlseg3e;
        int eng3;

        int lvlseg4s;
        int lvlseg4e;
        int eng4;

        int lvlseg5s;
        int lvlseg5e;
        int eng5;

        public MainWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Resets the experience inputs, unticks both mode boxes, and disables output and
        /// leveloverride until the next successful generation.
        /// </summary>
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            textBox.Text = "";
            textBox1.Text = "";
            textBox2.Text = "";
            textBox3.Text = "";
            checkBox.IsChecked = false;
            checkBox1.IsChecked = false;
            output.Text = "";
            output.IsEnabled = false;
            leveloverride.Text = "";
            leveloverride.IsEnabled = false;
            textBox.BorderBrush = Brushes.Gray;
            textBox1.BorderBrush = Brushes.Gray;
            textBox2.BorderBrush = Brushes.Gray;
            textBox3.BorderBrush = Brushes.Gray;
        }

        /// <summary>
        /// Clearing the outputs and greying the borders first means a box fixed since the last run
        /// loses its red border, and failed input leaves no stale result behind.
        /// </summary>
        private void button_Click(object sender, RoutedEventArgs e)
        {
            output.Text = "";
            leveloverride.Text = "";
            textBox.BorderBrush = Brushes.Gray;
            textBox1.BorderBrush = Brushes.Gray;
            textBox2.BorderBrush = Brushes.Gray;
            textBox3.BorderBrush = Brushes.Gray;

            string errormessage = "";
            if (verifyt1(out errormessage))
            {
                // output.Text was emptied above, so this acts as plain assignment; printoutput
                // also writes leveloverride.Text as a side effect.
                output.Text = output.Text + printoutput(strtlvl, maxlvl, strtexp, expinc);
                output.IsEnabled = true;
                leveloverride.IsEnabled = true;
            }
            else
            {
                output.Text = errormessage;
            }



            
        }

        /// <summary>
        /// checkBox1 picks growth: when ticked, expincrease is a percentage and each value is the
        /// previous times (1 + expincrease/100); otherwise expincrease is added each level.
        /// checkBox picks the start: when ticked, indices begin at startlevel and the first value
        /// is already one step past startexp; otherwise they begin at startlevel - 1 with startexp
        /// itself. Every branch lists indices up to maxlevel - 1, puts a comma after all but the
        /// last, and sets leveloverride to the last value plus 1.
        /// </summary>
        private string printoutput(int startlevel, int maxlevel, int startexp, int expincrease)
        {
            string toreturn = "";
            if (checkBox.IsChecked == true && checkBox1.IsChecked == true)
            {
                // Example with startlevel 1, maxlevel 3, startexp 100, expincrease 10: temp is
                // 1.1, the first value is 110, and the output is [1]=110,[2]=121 with override
                // 122.
                maxlevel = maxlevel - 1;
                double temp = expincrease;
                temp = (temp / 100) + 1;
                double exp = startexp;
                exp = exp * temp;
                startexp = (int)Math.Round(exp);
                // If startlevel is above the reduced maxlevel the loop never runs, so the result
                // is empty and leveloverride keeps the blank set by button_Click.
                for (int lvl = startlevel; lvl <= maxlevel; lvl++)
                {
                    if (lvl < maxlevel)
                    {
                        toreturn = toreturn + "ExperiencePointsForLevel[" + lvl + "]=" + startexp + ",";
                        // Growth compounds on the unrounded double exp, so rounding errors do not
                        // build up from one level to the next.
                        exp = exp * temp;
                        startexp = (int)Math.Round(exp);
                    }
                    else
                    {
                        toreturn = toreturn + "ExperiencePointsForLevel[" + lvl + "]=" + startexp;
                        startexp = startexp + 1;
                        leveloverride.Text = "OverrideMaxExperiencePointsPlayer=" + startexp;
                    }
                }
            }
            else if (checkBox.IsChecked == true)
            {
                // Example with startlevel 1, maxlevel 3, startexp 100, expincrease 50: output
                // [1]=150,[2]=200 with override 201.
                maxlevel = maxlevel - 1;
                startexp = startexp + expincrease;
                for (int lvl = startlevel; lvl <= maxlevel; lvl++)
                {
                    if (lvl < maxlevel)
                    {
                        toreturn = toreturn + "ExperiencePointsForLevel[" + lvl + "]=" + startexp + ",";
                        startexp = startexp + expincrease;
                    }
                    else
                    {
                        toreturn = toreturn + "ExperiencePointsForLevel[" + lvl + "]=" + startexp;
                        startexp = startexp + 1;
                        leveloverride.Text = "OverrideMaxExperiencePointsPlayer=" + startexp;
                    }
                }
                // Returns the same string the shared return at the end would give.
                return toreturn;
            }
            else if (checkBox1.IsChecked == true)
            {
                // Example with startlevel 1, maxlevel 3, startexp 100, expincrease 10: output
                // [0]=100,[1]=110,[2]=121 with override 122.
                startlevel = startlevel - 1;
                maxlevel = maxlevel - 1;
                double temp = expincrease;
                temp = (temp / 100) + 1;
                double exp = startexp;
                for (int lvl = startlevel; lvl <= maxlevel; lvl++)
                {
                    if (lvl < maxlevel)
                    {
                        toreturn = toreturn + "ExperiencePointsForLevel[" + lvl + "]=" + startexp + ",";
                        exp = exp * temp;
                        startexp = (int)Math.Round(exp);
                    }
                    else
                    {
                        toreturn = toreturn + "ExperiencePointsForLevel[" + lvl + "]=" + startexp;
                        startexp = startexp + 1;
                        leveloverride.Text = "OverrideMaxExperiencePointsPlayer=" + startexp;
                    }
                }
            }
            else
            {
                // Example with startlevel 1, maxlevel 3, startexp 100, expincrease 50: output
                // [0]=100,[1]=150,[2]=200 with override 201.
                startlevel = startlevel - 1;
                maxlevel = maxlevel - 1;
                for (int lvl = startlevel; lvl <= maxlevel; lvl++)
                {
                    if (lvl < maxlevel)
                    {
                        toreturn = toreturn + "ExperiencePointsForLevel[" + lvl + "]=" + startexp + ",";
                        startexp = startexp + expincrease;
                    }
                    else
                    {
                        toreturn = toreturn + "ExperiencePointsForLevel[" + lvl + "]=" + startexp;
                        startexp = startexp + 1;
                        leveloverride.Text = "OverrideMaxExperiencePointsPlayer=" + startexp;
                    }
                }
            }
            
            return toreturn;
        }


        /// <summary>
        /// All four boxes are checked rather than stopping at the first failure, so every bad box
        /// turns red and adds its own line. TryParse rejects empty text, non-integers and values
        /// outside the int range. Parsed values get no range check, so zero and negatives pass.
        /// </summary>
        private bool verifyt1(out string errormessage)
        {
            errormessage = "";
            if(!int.TryParse(textBox.Text, out strtlvl))
            {
                errormessage = errormessage + "Missing Starting Level\n";
                textBox.BorderBrush = Brushes.Red;
            }
            if (!int.TryParse(textBox1.Text, out maxlvl))
            {
                errormessage = errormessage + "Missing Max Level\n";
                textBox1.BorderBrush = Brushes.Red;
            }
            if (!int.TryParse(textBox2.Text, out strtexp))
            {
                errormessage = errormessage + "Missing Starting Exp\n";
                textBox2.BorderBrush = Brushes.Red;
            }
            if (!int.TryParse(textBox3.Text, out expinc))
            {
                errormessage = errormessage + "Missing Exp Increase Amount\n";
                textBox3.BorderBrush = Brushes.Red;
            }
            if(errormessage != "")
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Greys all fifteen segment borders before verifying, so only boxes that fail this run
        /// stay red.
        /// </summary>
        private void button2_Click(object sender, RoutedEventArgs e)
        {
            output1.Text = "";
            output1.IsEnabled = false;
            textBox4.BorderBrush = Brushes.Gray;
            textBox5.BorderBrush = Brushes.Gray;
            textBox6.BorderBrush = Brushes.Gray;
            textBox7.BorderBrush = Brushes.Gray;
            textBox8.BorderBrush = Brushes.Gray;
            textBox9.BorderBrush = Brushes.Gray;
            textBox10.BorderBrush = Brushes.Gray;
            textBox11.BorderBrush = Brushes.Gray;
            textBox12.BorderBrush = Brushes.Gray;
            textBox13.BorderBrush = Brushes.Gray;
            textBox14.BorderBrush = Brushes.Gray;
            textBox15.BorderBrush = Brushes.Gray;
            textBox16.BorderBrush = Brushes.Gray;
            textBox17.BorderBrush = Brushes.Gray;
            textBox18.BorderBrush = Brushes.Gray;
            string errormessage = "";
            if (verifyt2(out errormessage))
            {
                // Segment 1 is always printed. Each later segment needs its own checkbox and every
                // earlier one, the same chain verifyt2 uses, so printing only reads fields parsed
                // in this run. Segments are appended in order.
                output1.Text = output1.Text + printoutput1(lvlseg1s, lvlseg1e, eng1);
                if(checkBox2.IsChecked == true)
                {
                    output1.Text = output1.Text + printoutput1(lvlseg2s, lvlseg2e, eng2);
                }
                if (checkBox3.IsChecked == true)
                {
                    if (checkBox2.IsChecked == true)
                    {
                        output1.Text = output1.Text + printoutput1(lvlseg3s, lvlseg3e, eng3);
                    }
                }
                if (checkBox4.IsChecked == true)
                {
                    if (checkBox3.IsChecked == true)
                    {
                        if (checkBox2.IsChecked == true)
                        {
                            output1.Text = output1.Text + printoutput1(lvlseg4s, lvlseg4e, eng4);
                        }
                    }
                }
                if (checkBox5.IsChecked == true)
                {
                    if (checkBox4.IsChecked == true)
                    {
                        if (checkBox3.IsChecked == true)
                        {
                            if (checkBox2.IsChecked == true)
                            {
                                output1.Text = output1.Text + printoutput1(lvlseg5s, lvlseg5e, eng5);
                            }
                        }
                    }
                }
                output1.IsEnabled = true;
            }
            else
            {
                output1.Text = errormessage;
            }


        }

        /// <summary>
        /// errormessage is passed by ref so failures from all checked segments build up into one
        /// message.
        /// </summary>
        private bool verifyt2(out string errormessage)
        {
            errormessage = "";
            parsetry(textBox4, textBox5, textBox6, out lvlseg1s, out lvlseg1e, out eng1, 1, ref errormessage);
            if (checkBox2.IsChecked == true)
            {
                parsetry(textBox7, textBox8, textBox9, out lvlseg2s, out lvlseg2e, out eng2, 2, ref errormessage);
            }
            if (checkBox3.IsChecked == true)
            {
                if (checkBox2.IsChecked == true)
                {
                    parsetry(textBox10, textBox11, textBox12, out lvlseg3s, out lvlseg3e, out eng3, 3, ref errormessage);
                }
            }
            if (checkBox4.IsChecked == true)
            {
                if (checkBox3.IsChecked == true)
                {
                    if (checkBox2.IsChecked == true)
                    {
                        parsetry(textBox13, textBox14, textBox15, out lvlseg4s, out lvlseg4e, out eng4, 4, ref errormessage);
                    }
                }
            }
            if (checkBox5.IsChecked == true)
            {
                if (checkBox4.IsChecked == true)
                {
                    if (checkBox3.IsChecked == true)
                    {
                        if (checkBox2.IsChecked == true)
                        {
                            parsetry(textBox16, textBox17, textBox18, out lvlseg5s, out lvlseg5e, out eng5, 5, ref errormessage);
                        }
                    }
                }
            }
            if (errormessage != "")
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Its result tests the whole accumulated message, so it is false once any earlier segment
        /// has failed; verifyt2 ignores it and checks the message itself.
        /// </summary>
        public bool parsetry(TextBox box, TextBox box1, TextBox box2, out int startlevel, out int endlevel, out int engrams, int segmentnumber, ref string errormessage)
        {
            if (!int.TryParse(box.Text, out startlevel))
            {
                errormessage = errormessage + "Missing Segment " + segmentnumber + " Start Level\n";
                box.BorderBrush = Brushes.Red;
            }
            if (!int.TryParse(box1.Text, out endlevel))
            {
                errormessage = errormessage + "Missing Segment " + segmentnumber + " End Level\n";
                box1.BorderBrush = Brushes.Red;
            }
            if (!int.TryParse(box2.Text, out engrams))
            {
                errormessage = errormessage + "Missing Segment " + segmentnumber + " Engrams\n";
                box2.BorderBrush = Brushes.Red;
            }
            if (errormessage != "")
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Writes one line per level from startlevel to endlevel inclusive, e.g. 1 to 3 with 5
        /// engrams gives three "OverridePlayerLevelEngramPoints=5" lines. The level is not in the
        /// line, so the lines only carry meaning through their order. If startlevel is above
        /// endlevel the result is empty.
        /// </summary>
        private string printoutput1(int startlevel, int endlevel, int engrams)
        {
            string toreturn = "";
            for (int lvl = startlevel; lvl <= endlevel; lvl++)
            {
                toreturn = toreturn + "OverridePlayerLevelEngramPoints=" + engrams + "\n";
            }
            return toreturn;
        }

        /// <summary>
        /// Clears and greys all fifteen segment boxes and disables output1; checkBox2 to checkBox5
        /// keep their state.
        /// </summary>
        private void button3_Click(object sender, RoutedEventArgs e)
        {
            output1.Text = "";
            output1.IsEnabled = false;
            textBox4.Text = "";
            textBox5.Text = "";
            textBox6.Text = "";
            textBox7.Text = "";
            textBox8.Text = "";
            textBox9.Text = "";
            textBox10.Text = "";
            textBox11.Text = "";
            textBox12.Text = "";
            textBox13.Text = "";
            textBox14.Text = "";
            textBox15.Text = "";
            textBox16.Text = "";
            textBox17.Text = "";
            textBox18.Text = "";
            textBox4.BorderBrush = Brushes.Gray;
            textBox5.BorderBrush = Brushes.Gray;
            textBox6.BorderBrush = Brushes.Gray;
            textBox7.BorderBrush = Brushes.Gray;
            textBox8.BorderBrush = Brushes.Gray;
            textBox9.BorderBrush = Brushes.Gray;
            textBox10.BorderBrush = Brushes.Gray;
            textBox11.BorderBrush = Brushes.Gray;
            textBox12.BorderBrush = Brushes.Gray;
            textBox13.BorderBrush = Brushes.Gray;
            textBox14.BorderBrush = Brushes.Gray;
            textBox15.BorderBrush = Brushes.Gray;
            textBox16.BorderBrush = Brushes.Gray;
            textBox17.BorderBrush = Brushes.Gray;
            textBox18.BorderBrush = Brushes.Gray;
            
        }
    }
}

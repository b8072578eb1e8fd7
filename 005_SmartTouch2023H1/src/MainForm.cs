/*
 * Redraws a chart and a grid of up to 201 paired samples on each tick of Timer_Draw, reading index
 * 0 and index 1 of Display_Data under a lock on that object. The chart is only rebuilt while the
 * second tab is selected, and its Y axes are rescaled point by point as samples are added. For
 * "PMS160B" the primary axis follows a running range of the first series and, with BaseData
 * checked, a third series plots a ratio on the secondary axis. For other chips the axis range
 * grows to fit both series. The grid always gets one row per sample: the first value, then the
 * second value and a difference, or dashes when BaseData is unchecked.
 */
using System.Linq;

namespace Smart_Touch_2023_H1 {

    public partial class MainForm : System.Windows.Forms.Form {

        private void Timer_Draw_Tick(object sender, System.EventArgs e) {
            // The timer is stopped for the whole redraw and restarted at the end (also on the
            // empty path), so its interval counts from the end of this work.
            Timer_Draw.Stop();
            var DisplayCount = 0;
            lock(Display_Data) {
                // The count comes from index 1, so index 0 must hold at least as many elements, or
                // ElementAt below fails. The cap keeps the chart and grid to the first 201
                // entries.
                DisplayCount = Display_Data[1].Count;
                if(DisplayCount > 201) {
                    DisplayCount = 201;
                }
                if(DisplayCount != 0) {
                    // Column auto-sizing is switched off before any cell is written and is left
                    // off on later ticks.
                    if(dataView.AutoSizeColumnsMode != System.Windows.Forms.DataGridViewAutoSizeColumnsMode.None) dataView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.None;
                    // Tab index 1 is the only case where the chart is cleared and rebuilt; on
                    // other tabs only the grid is refreshed.
                    if(TabControl1.SelectedIndex == 1) {
                        chart1.Series[0].Points.Clear();
                        chart1.Series[1].Points.Clear();
                        chart1.Series[2].Points.Clear();
                        chart1.Series[1].IsValueShownAsLabel = false;
                        // With BaseData checked, series 1 is drawn red and the secondary axis is
                        // reset to a range of 5 to 15 with a step of 2 on every tick. Series 2 is
                        // plotted against that axis.
                        if(BaseData.Checked) {
                            chart1.Series[1].Color = System.Drawing.Color.Red;
                            if(DisplayValue.Checked) {
                                chart1.Series[1].IsValueShownAsLabel = true;
                            }
                            chart1.ChartAreas[0].AxisY2.Title = "Sen";
                            chart1.ChartAreas[0].AxisY2.TitleFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
                            chart1.ChartAreas[0].AxisY2.TitleForeColor = System.Drawing.Color.DeepSkyBlue;
                            chart1.ChartAreas[0].AxisY2.LabelStyle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
                            chart1.Series[2].Color = System.Drawing.Color.DeepSkyBlue;
                            chart1.ChartAreas[0].AxisY2.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
                            chart1.ChartAreas[0].AxisY2.IsStartedFromZero = true;
                            chart1.ChartAreas[0].AxisY2.IsMarginVisible = false;
                            chart1.ChartAreas[0].AxisY2.Maximum = 15;
                            chart1.ChartAreas[0].AxisY2.Minimum = 5;
                            chart1.ChartAreas[0].AxisY2.LabelStyle.Format = "0";
                            chart1.ChartAreas[0].AxisY2.LabelStyle.ForeColor = System.Drawing.Color.DeepSkyBlue;
                            chart1.ChartAreas[0].AxisY2.Interval = 2;
                            chart1.ChartAreas[0].AxisY2.MajorTickMark.Interval = 1;
                            chart1.Series[0].IsVisibleInLegend = true;
                            chart1.Series[1].IsVisibleInLegend = true;
                            chart1.Series[2].IsVisibleInLegend = true;
                        } else {
                            // Unchecked, series 1 stays in the chart with a transparent colour,
                            // the secondary axis is hidden and no legend entries are shown.
                            chart1.Series[1].Color = System.Drawing.Color.Transparent;
                            chart1.ChartAreas[0].AxisY2.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False;
                            chart1.Series[0].IsVisibleInLegend = false;
                            chart1.Series[1].IsVisibleInLegend = false;
                            chart1.Series[2].IsVisibleInLegend = false;
                        }
                    }
                    // Only cells in rows that already exist are blanked. Rows beyond DisplayCount
                    // keep whatever they held before.
                    for(int Index = 0; Index < DisplayCount; Index++) {
                        if(Index < dataView.RowCount) {
                            dataView.Rows[Index].Cells[0].Value = null;
                            dataView.Rows[Index].Cells[1].Value = null;
                            dataView.Rows[Index].Cells[2].Value = null;
                        }
                    }
                } else {
                    // With no samples, the tick ends here and the grid and chart are left
                    // untouched.
                    Timer_Draw.Start();
                    return;
                }
                // For "PMS160B" these hold a running range across the loop. For other chips they
                // are overwritten per index with that index's larger and smaller value.
                ushort Y_Max = 0;
                ushort Y_Min = 0;
                for(int Index = 0; Index < DisplayCount; Index++) {
                    if(TabControl1.SelectedIndex == 1) {
                        if(ChipName.Text == "PMS160B") {
                            if(Display_Data[0].ElementAt(Index) >= Y_Max) {
                                Y_Max = Display_Data[0].ElementAt(Index);
                            } else if(Display_Data[0].ElementAt(Index) <= Y_Min || Y_Min == 0) {
                                Y_Min = Display_Data[0].ElementAt(Index);
                            }
                            if(Y_Min > Y_Max) {
                                var Temp_Value = Y_Min;
                                Y_Max = Y_Min;
                                Y_Min = Temp_Value;
                            }
                            // Integer division rounds the bound down to a multiple of 10 before 50
                            // is added. For example, Y_Max 1234 gives 1230, and the maximum
                            // becomes 1280.
                            chart1.ChartAreas[0].AxisY.Maximum = (double)(Y_Max / 10 * 10);
                            chart1.ChartAreas[0].AxisY.Maximum += 50;
                            chart1.ChartAreas[0].AxisY.Interval = (chart1.ChartAreas[0].AxisY.Maximum - chart1.ChartAreas[0].AxisY.Minimum) / 10;
                            if(chart1.ChartAreas[0].AxisY.Interval >= 0) {
                                chart1.ChartAreas[0].AxisY.MajorTickMark.Interval = chart1.ChartAreas[0].AxisY.Interval;
                                chart1.ChartAreas[0].AxisY.MajorGrid.Interval = chart1.ChartAreas[0].AxisY.Interval;
                            }
                            // The minimum is set after the first interval computation, so the
                            // interval is recomputed here with the new minimum. Minor ticks and
                            // grid lines use half of it.
                            chart1.ChartAreas[0].AxisY.Minimum = (double)(Y_Min / 10 * 10);
                            chart1.ChartAreas[0].AxisY.Interval = (chart1.ChartAreas[0].AxisY.Maximum - chart1.ChartAreas[0].AxisY.Minimum) / 10;
                            chart1.ChartAreas[0].AxisY.MinorTickMark.Interval = chart1.ChartAreas[0].AxisY.Interval / 2;
                            chart1.ChartAreas[0].AxisY.MinorGrid.Interval = chart1.ChartAreas[0].AxisY.Interval / 2;
                            if(BaseData.Checked) {
                                int Count = 0;
                                // Integer ratio of the first value to the second, times 10. For
                                // 1200 and 1000 this gives 12. A zero second value gives 100
                                // instead.
                                if(Display_Data[1].ElementAt(Index) != 0) Count = Display_Data[0].ElementAt(Index) * 10 / Display_Data[1].ElementAt(Index);
                                else Count = 100;
                                chart1.Series[2].Points.AddXY(Index, Count);
                                // The axis only grows: once a ratio passes 70% of the current
                                // maximum, the maximum becomes 1.5 times that ratio. With the
                                // default 15, a ratio of 12 passes 10.5, giving a maximum of 18
                                // and an interval of (18-5)/10 = 1.3.
                                if(Count > chart1.ChartAreas[0].AxisY2.Maximum * 0.7) {
                                    chart1.ChartAreas[0].AxisY2.Maximum = Count* 1.5;
                                    chart1.ChartAreas[0].AxisY2.Interval = (chart1.ChartAreas[0].AxisY2.Maximum - chart1.ChartAreas[0].AxisY2.Minimum) / 10;
                                    chart1.ChartAreas[0].AxisY2.MajorTickMark.Interval = chart1.ChartAreas[0].AxisY2.Interval / 2;
                                }
                                // The label ends up showing the ratio of the last sample drawn.
                                label_Sen.Text = Count.ToString();
                            }
                        } else {
                            if (Display_Data[1].ElementAt(Index) >= Display_Data[0].ElementAt(Index)) {
                                Y_Max = Display_Data[1].ElementAt(Index);
                                Y_Min = Display_Data[0].ElementAt(Index);
                            } else {
                                Y_Max = Display_Data[0].ElementAt(Index);
                                Y_Min = Display_Data[1].ElementAt(Index);
                            }
                            // While the maximum still equals 100, the axis is seeded from the
                            // first element of index 1. A first value of 1234 gives a maximum of
                            // 1280, a minimum of 1180 and a step of 10. If the maximum is below
                            // 100, the minimum is 0 instead.
                            if (chart1.ChartAreas[0].AxisY.Maximum == 100) {
                                chart1.ChartAreas[0].AxisY.Maximum = (double)(Display_Data[1].First() / 10 * 10);
                                chart1.ChartAreas[0].AxisY.Maximum += 50;
                                if (chart1.ChartAreas[0].AxisY.Maximum < 100) chart1.ChartAreas[0].AxisY.Minimum = 0;
                                else chart1.ChartAreas[0].AxisY.Minimum = chart1.ChartAreas[0].AxisY.Maximum - 100;
                                chart1.ChartAreas[0].AxisY.Interval = (chart1.ChartAreas[0].AxisY.Maximum - chart1.ChartAreas[0].AxisY.Minimum) / 10;
                                chart1.ChartAreas[0].AxisY.MajorTickMark.Interval = (chart1.ChartAreas[0].AxisY.Maximum - chart1.ChartAreas[0].AxisY.Minimum) / 10;
                                chart1.ChartAreas[0].AxisY.MajorGrid.Interval = chart1.ChartAreas[0].AxisY.MajorTickMark.Interval;
                                chart1.ChartAreas[0].AxisY.MajorGrid.Enabled = true;
                            }
                            // After seeding, the range is only widened: upward when this index's
                            // larger value exceeds the maximum, and downward to a multiple of 10
                            // when its smaller value is below the minimum.
                            if (Y_Max > chart1.ChartAreas[0].AxisY.Maximum) {
                                chart1.ChartAreas[0].AxisY.Maximum = (double)(Y_Max / 10 * 10);
                                chart1.ChartAreas[0].AxisY.Maximum += 50;
                                chart1.ChartAreas[0].AxisY.Interval = (chart1.ChartAreas[0].AxisY.Maximum - chart1.ChartAreas[0].AxisY.Minimum) / 10;
                                chart1.ChartAreas[0].AxisY.MajorTickMark.Interval = chart1.ChartAreas[0].AxisY.Interval;
                                chart1.ChartAreas[0].AxisY.MajorGrid.Interval = chart1.ChartAreas[0].AxisY.Interval;
                            }
                            if (Y_Min < chart1.ChartAreas[0].AxisY.Minimum) {
                                chart1.ChartAreas[0].AxisY.Minimum = (double)(Y_Min / 10 * 10);
                                chart1.ChartAreas[0].AxisY.Interval = (chart1.ChartAreas[0].AxisY.Maximum - chart1.ChartAreas[0].AxisY.Minimum) / 10;
                                chart1.ChartAreas[0].AxisY.MajorTickMark.Interval = chart1.ChartAreas[0].AxisY.Interval;
                                chart1.ChartAreas[0].AxisY.MajorGrid.Interval = chart1.ChartAreas[0].AxisY.Interval;
                            }
                            chart1.ChartAreas[0].AxisY.MinorTickMark.Interval = chart1.ChartAreas[0].AxisY.Interval / 2;
                            chart1.ChartAreas[0].AxisY.MinorGrid.Interval = chart1.ChartAreas[0].AxisY.Interval / 2;
                        }
                        // Both raw series are added with the sample index as X, so the chart's X
                        // axis runs from 0 to DisplayCount - 1.
                        chart1.Series[0].Points.AddXY(Index, Display_Data[0].ElementAt(Index));
                        chart1.Series[1].Points.AddXY(Index, Display_Data[1].ElementAt(Index));
                    }
                    
                    // Rows are appended one at a time as needed, so the grid grows to the largest
                    // count seen and never shrinks here.
                    if(dataView.RowCount <= Index) dataView.Rows.Add();
                    dataView.Rows[Index].Cells[0].Value = Display_Data[0].ElementAt(Index);
                    if(BaseData.Checked) {
                        dataView.Rows[Index].Cells[1].Value = Display_Data[1].ElementAt(Index);
                        // The difference column is first minus second for "PMS160B" and second
                        // minus first otherwise. The ushort operands are promoted to int, so it
                        // can be negative.
                        if(ChipName.Text == "PMS160B") {
                            dataView.Rows[Index].Cells[2].Value = Display_Data[0].ElementAt(Index) - Display_Data[1].ElementAt(Index);
                        } else {
                            dataView.Rows[Index].Cells[2].Value = Display_Data[1].ElementAt(Index) - Display_Data[0].ElementAt(Index);
                        }
                    } else {
                        // Without BaseData, only the first value column carries data.
                        dataView.Rows[Index].Cells[1].Value = "--";
                        dataView.Rows[Index].Cells[2].Value = "--";
                    }
                }
            }
            // When more rows are filled than fit and Draw_Flag is set, the grid scrolls so the
            // last filled row sits at the bottom. For example, 201 rows with 20 visible makes row
            // 181 the first one shown.
            if(DisplayCount > dataView.DisplayedRowCount(false) && Draw_Flag) {
                dataView.FirstDisplayedScrollingRowIndex = DisplayCount - dataView.DisplayedRowCount(false);
            }
            Timer_Draw.Start();
        }
    }

}

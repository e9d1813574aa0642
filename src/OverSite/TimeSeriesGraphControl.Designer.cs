namespace OverSite
{
    partial class TimeSeriesGraphControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonSaveAs = new System.Windows.Forms.Button();
            this.textBoxLocation = new StableLabel();
            this.label4 = new System.Windows.Forms.Label();
            this.checkBoxShowLegend = new System.Windows.Forms.CheckBox();
            this.dateTimePickerStart = new System.Windows.Forms.DateTimePicker();
            this.checkBoxAutoScroll = new System.Windows.Forms.CheckBox();
            this.labelStart = new System.Windows.Forms.Label();
            this.labeldays = new System.Windows.Forms.Label();
            this.checkBoxCurrentEnd = new System.Windows.Forms.CheckBox();
            this.numericUpDownDays = new System.Windows.Forms.NumericUpDown();
            this.chartOutageGraph = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.toolTip = new System.Windows.Forms.ToolTip( this.components );
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.panel1.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize) ( this.numericUpDownDays ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize) ( this.chartOutageGraph ) ).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add( this.buttonSaveAs );
            this.panel1.Controls.Add( this.textBoxLocation );
            this.panel1.Controls.Add( this.label4 );
            this.panel1.Controls.Add( this.checkBoxShowLegend );
            this.panel1.Controls.Add( this.dateTimePickerStart );
            this.panel1.Controls.Add( this.checkBoxAutoScroll );
            this.panel1.Controls.Add( this.labelStart );
            this.panel1.Controls.Add( this.labeldays );
            this.panel1.Controls.Add( this.checkBoxCurrentEnd );
            this.panel1.Controls.Add( this.numericUpDownDays );
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point( 0, 0 );
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size( 513, 53 );
            this.panel1.TabIndex = 0;
            // 
            // buttonSaveAs
            // 
            this.buttonSaveAs.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.buttonSaveAs.AutoSize = true;
            this.buttonSaveAs.Location = new System.Drawing.Point( 455, 29 );
            this.buttonSaveAs.Name = "buttonSaveAs";
            this.buttonSaveAs.Size = new System.Drawing.Size( 47, 23 );
            this.buttonSaveAs.TabIndex = 9;
            this.buttonSaveAs.Text = "Save";
            this.toolTip.SetToolTip( this.buttonSaveAs, "Saves the source data of the time-series log" );
            this.buttonSaveAs.UseVisualStyleBackColor = true;
            this.buttonSaveAs.Click += new System.EventHandler( this.buttonSaveAs_Click );
            // 
            // textBoxLocation
            // 
            this.textBoxLocation.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.textBoxLocation.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.textBoxLocation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxLocation.Location = new System.Drawing.Point( 76, 1 );
            this.textBoxLocation.Name = "textBoxLocation";
            this.textBoxLocation.Size = new System.Drawing.Size( 434, 20 );
            this.textBoxLocation.TabIndex = 1;
            this.textBoxLocation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip.SetToolTip( this.textBoxLocation, "Disruption times for an item marked with a green line will be included in the eac" +
        "h calculation" );
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point( 6, 4 );
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size( 66, 13 );
            this.label4.TabIndex = 0;
            this.label4.Text = "Time-series";
            // 
            // checkBoxShowLegend
            // 
            this.checkBoxShowLegend.AutoSize = true;
            this.checkBoxShowLegend.Checked = true;
            this.checkBoxShowLegend.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxShowLegend.Location = new System.Drawing.Point( 350, 32 );
            this.checkBoxShowLegend.Name = "checkBoxShowLegend";
            this.checkBoxShowLegend.Size = new System.Drawing.Size( 90, 17 );
            this.checkBoxShowLegend.TabIndex = 8;
            this.checkBoxShowLegend.Text = "Show Legend";
            this.toolTip.SetToolTip( this.checkBoxShowLegend, "Click to show/hide legend" );
            this.checkBoxShowLegend.UseVisualStyleBackColor = true;
            this.checkBoxShowLegend.CheckedChanged += new System.EventHandler( this.checkBoxShowLegend_CheckedChanged );
            // 
            // dateTimePickerStart
            // 
            this.dateTimePickerStart.CustomFormat = "dd-MMM-yy";
            this.dateTimePickerStart.Enabled = false;
            this.dateTimePickerStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerStart.Location = new System.Drawing.Point( 41, 29 );
            this.dateTimePickerStart.Name = "dateTimePickerStart";
            this.dateTimePickerStart.Size = new System.Drawing.Size( 80, 20 );
            this.dateTimePickerStart.TabIndex = 3;
            this.toolTip.SetToolTip( this.dateTimePickerStart, "Select the day this period should start" );
            this.dateTimePickerStart.ValueChanged += new System.EventHandler( this.dateTimePicker1_ValueChanged );
            // 
            // checkBoxAutoScroll
            // 
            this.checkBoxAutoScroll.AutoSize = true;
            this.checkBoxAutoScroll.Location = new System.Drawing.Point( 291, 32 );
            this.checkBoxAutoScroll.Name = "checkBoxAutoScroll";
            this.checkBoxAutoScroll.Size = new System.Drawing.Size( 53, 17 );
            this.checkBoxAutoScroll.TabIndex = 7;
            this.checkBoxAutoScroll.Text = "Slider";
            this.toolTip.SetToolTip( this.checkBoxAutoScroll, "Set the graph view size and scroll it, else use the start and last date" );
            this.checkBoxAutoScroll.UseVisualStyleBackColor = true;
            this.checkBoxAutoScroll.CheckedChanged += new System.EventHandler( this.checkBoxAutoScroll_CheckedChanged );
            // 
            // labelStart
            // 
            this.labelStart.AutoSize = true;
            this.labelStart.Location = new System.Drawing.Point( 6, 32 );
            this.labelStart.Name = "labelStart";
            this.labelStart.Size = new System.Drawing.Size( 29, 13 );
            this.labelStart.TabIndex = 2;
            this.labelStart.Text = "Start";
            // 
            // labeldays
            // 
            this.labeldays.AutoSize = true;
            this.labeldays.Location = new System.Drawing.Point( 179, 33 );
            this.labeldays.Name = "labeldays";
            this.labeldays.Size = new System.Drawing.Size( 41, 13 );
            this.labeldays.TabIndex = 5;
            this.labeldays.Text = "day count";
            // 
            // checkBoxCurrentEnd
            // 
            this.checkBoxCurrentEnd.AutoSize = true;
            this.checkBoxCurrentEnd.Checked = true;
            this.checkBoxCurrentEnd.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxCurrentEnd.Location = new System.Drawing.Point( 127, 32 );
            this.checkBoxCurrentEnd.Name = "checkBoxCurrentEnd";
            this.checkBoxCurrentEnd.Size = new System.Drawing.Size( 46, 17 );
            this.checkBoxCurrentEnd.TabIndex = 4;
            this.checkBoxCurrentEnd.Text = "Now";
            this.toolTip.SetToolTip( this.checkBoxCurrentEnd, "Set graph end date and time to current time" );
            this.checkBoxCurrentEnd.UseVisualStyleBackColor = true;
            this.checkBoxCurrentEnd.CheckedChanged += new System.EventHandler( this.checkBoxEnd_CheckedChanged );
            // 
            // numericUpDownDays
            // 
            this.numericUpDownDays.Location = new System.Drawing.Point( 226, 30 );
            this.numericUpDownDays.Maximum = new decimal( new int[] {
            10,
            0,
            0,
            0} );
            this.numericUpDownDays.Minimum = new decimal( new int[] {
            1,
            0,
            0,
            0} );
            this.numericUpDownDays.Name = "numericUpDownDays";
            this.numericUpDownDays.ReadOnly = true;
            this.numericUpDownDays.Size = new System.Drawing.Size( 40, 20 );
            this.numericUpDownDays.TabIndex = 6;
            this.numericUpDownDays.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip.SetToolTip( this.numericUpDownDays, "Select the number of days this period should span" );
            this.numericUpDownDays.Value = new decimal( new int[] {
            5,
            0,
            0,
            0} );
            this.numericUpDownDays.ValueChanged += new System.EventHandler( this.numericUpDownDays_ValueChanged );
            // 
            // chartOutageGraph
            // 
            this.chartOutageGraph.BackColor = System.Drawing.SystemColors.Control;
            this.chartOutageGraph.BorderlineColor = System.Drawing.SystemColors.WindowFrame;
            this.chartOutageGraph.BorderSkin.BackColor = System.Drawing.SystemColors.Control;
            this.chartOutageGraph.BorderSkin.PageColor = System.Drawing.SystemColors.Control;
            this.chartOutageGraph.BorderSkin.SkinStyle = System.Windows.Forms.DataVisualization.Charting.BorderSkinStyle.Emboss;
            this.chartOutageGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.Name = "Legend1";
            this.chartOutageGraph.Legends.Add( legend1 );
            this.chartOutageGraph.Location = new System.Drawing.Point( 0, 53 );
            this.chartOutageGraph.MinimumSize = new System.Drawing.Size( 513, 0 );
            this.chartOutageGraph.Name = "chartOutageGraph";
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            this.chartOutageGraph.Series.Add( series1 );
            this.chartOutageGraph.Size = new System.Drawing.Size( 513, 325 );
            this.chartOutageGraph.TabIndex = 1;
            this.chartOutageGraph.TabStop = false;
            this.chartOutageGraph.Text = "Service unavailable";
            this.chartOutageGraph.SizeChanged += new System.EventHandler( this.TimeSeriesGraphControl_SizeChanged );
            // 
            // TimeSeriesGraphControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.chartOutageGraph );
            this.Controls.Add( this.panel1 );
            this.Name = "TimeSeriesGraphControl";
            this.Size = new System.Drawing.Size( 513, 378 );
            this.panel1.ResumeLayout( false );
            this.panel1.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize) ( this.numericUpDownDays ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize) ( this.chartOutageGraph ) ).EndInit();
            this.ResumeLayout( false );

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DateTimePicker dateTimePickerStart;
        private System.Windows.Forms.CheckBox checkBoxAutoScroll;
        private System.Windows.Forms.Label labelStart;
        private System.Windows.Forms.Label labeldays;
        private System.Windows.Forms.CheckBox checkBoxCurrentEnd;
        private System.Windows.Forms.NumericUpDown numericUpDownDays;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartOutageGraph;
        private System.Windows.Forms.CheckBox checkBoxShowLegend;
        private StableLabel textBoxLocation;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Button buttonSaveAs;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
    }
}

using System;
namespace WindowsFormsApplication1
{
    public class MainWin : System.Windows.Forms.Form
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.tbTime = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.GSearched = new System.Windows.Forms.DataGridView();
            this.GSolution = new System.Windows.Forms.DataGridView();
            this.GMatrixA = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.GSearched)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GSolution)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GMatrixA)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 354);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Calculation time";
            // 
            // tbTime
            // 
            this.tbTime.Location = new System.Drawing.Point(99, 351);
            this.tbTime.Name = "tbTime";
            this.tbTime.Size = new System.Drawing.Size(79, 20);
            this.tbTime.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(194, 354);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(20, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "ms";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(515, 293);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(96, 39);
            this.button1.TabIndex = 35;
            this.button1.Text = "solve";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.button1_MouseClick);
            // 
            // GSearched
            // 
            this.GSearched.AllowUserToAddRows = false;
            this.GSearched.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GSearched.ColumnHeadersVisible = false;
            this.GSearched.Location = new System.Drawing.Point(12, 293);
            this.GSearched.Name = "GSearched";
            this.GSearched.RowHeadersVisible = false;
            this.GSearched.Size = new System.Drawing.Size(497, 39);
            this.GSearched.TabIndex = 50;
            // 
            // GSolution
            // 
            this.GSolution.AllowUserToAddRows = false;
            this.GSolution.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GSolution.ColumnHeadersVisible = false;
            this.GSolution.Location = new System.Drawing.Point(515, 12);
            this.GSolution.Name = "GSolution";
            this.GSolution.RowHeadersVisible = false;
            this.GSolution.Size = new System.Drawing.Size(96, 275);
            this.GSolution.TabIndex = 49;
            // 
            // GMatrixA
            // 
            this.GMatrixA.AllowUserToAddRows = false;
            this.GMatrixA.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GMatrixA.ColumnHeadersVisible = false;
            this.GMatrixA.Location = new System.Drawing.Point(12, 12);
            this.GMatrixA.Name = "GMatrixA";
            this.GMatrixA.RowHeadersVisible = false;
            this.GMatrixA.Size = new System.Drawing.Size(497, 275);
            this.GMatrixA.TabIndex = 48;
            // 
            // MainWin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(622, 385);
            this.Controls.Add(this.GSearched);
            this.Controls.Add(this.GSolution);
            this.Controls.Add(this.GMatrixA);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbTime);
            this.Controls.Add(this.label1);
            this.Name = "MainWin";
            this.Text = "Form1";
            ((System.ComponentModel.ISupportInitialize)(this.GSearched)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GSolution)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GMatrixA)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        public System.Windows.Forms.TextBox[,] tbm;
        public System.Windows.Forms.TextBox[] tbs;
        public System.Windows.Forms.TextBox[] tbx;
        public int MaxOrder = 4;
        
        public class TMatrix
        {
            public double[,] a;
            public double[] y, x;

            public TMatrix(int size)
            { 
                a = new double[size, size];
                y = new double[size];
                x = new double[size];
            }
        }

        TMatrix m;
        System.Diagnostics.Stopwatch timer = new System.Diagnostics.Stopwatch();
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbTime;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.DataGridView GSearched;
        private System.Windows.Forms.DataGridView GSolution;
        private System.Windows.Forms.DataGridView GMatrixA;

        private double CalcDet(TMatrix m, int order)
        {
            int i;
            int j, k;
            double sign = 1;
            double summ = 0;
            TMatrix p;

            if (order > 2)
            {
                p = new TMatrix(order - 1);

                for (i = 0; i < order; i++)
                {
                    for (j = 0; j < order - 1; j++)
                        for (k = 0; k < order - 1; k++)
                            if (j < i)
                                p.a[j, k] = m.a[j, k + 1];
                            else p.a[j, k] = m.a[j + 1, k + 1];

                    summ = summ + sign * CalcDet(p, order - 1) * m.a[i, 0];
                    sign = -sign;
                }

                return summ;
            }
            else return m.a[0, 0] * m.a[1, 1] - m.a[1, 0] * m.a[0, 1];
        }

        private void SolveMatrix(TMatrix m, int order)
        {
            int i, j;
            double det1, det2;

            double[] tmpv = new double[order];

            det1 = CalcDet(m, order);

            for (i = 0; i < order; i++)
            {
                for (j = 0; j < order; j++)
                {
                    tmpv[j] = m.a[j, i];
                    m.a[j, i] = m.y[j];
                }

                det2 = CalcDet(m, order);

                if (det1 != 0) m.x[i] = det2 / det1;
                else m.x[i] = double.NaN;

                for (j = 0; j < order; j++) m.a[j, i] = tmpv[j];
            }
        }



        public MainWin()
        {
            m = new TMatrix(MaxOrder);

            InitializeComponent();

            GMatrixA.ColumnCount = MaxOrder;
            GMatrixA.RowCount = MaxOrder;

            GSolution.ColumnCount = 1;
            GSolution.RowCount = MaxOrder;

            GSearched.ColumnCount = MaxOrder;
            GSearched.RowCount = 1;

            m.a[0, 0] = 3;
            m.a[0, 1] = -5;
            m.a[0, 2] = 4;
            m.a[0, 3] = -3;

            m.a[1, 0] = 2;
            m.a[1, 1] = 0;
            m.a[1, 2] = -3;
            m.a[1, 3] = 2;

            m.a[2, 0] = 3;
            m.a[2, 1] = 2;
            m.a[2, 2] = 0;
            m.a[2, 3] = 4;

            m.a[3, 0] = 5;
            m.a[3, 1] = -2;
            m.a[3, 2] = 3;
            m.a[3, 3] = -3;

            m.y[0] = -2.5;
            m.y[1] = -1.7;
            m.y[2] = 14.8;
            m.y[3] = 4;

            for (int i = 0; i < MaxOrder; i++)
            {
                for (int j = 0; j < MaxOrder; j++)
                {
                    GMatrixA[i, j].Value = Convert.ToString(m.a[j, i]);
                }

                GSolution[0, i].Value = Convert.ToString(m.y[i]);
            }
        }

        private void button1_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            for (int i = 0; i < MaxOrder; i++)
            {
                for (int j = 0; j < MaxOrder; j++)
                {
                    if (!double.TryParse(Convert.ToString(GMatrixA[i, j].Value), out m.a[j, i]))
                    {
                        System.Windows.Forms.MessageBox.Show("A[" + (j + 1) + ", " + (i + 1) + "] is not a number");
                        return;
                    }

                }
                if (!double.TryParse(Convert.ToString(GSolution[0, i].Value), out m.y[i]))
                {
                    System.Windows.Forms.MessageBox.Show("y[" + (i + 1) + "] is not a number");
                    return;
                }
            }

            timer.Reset();
            timer.Start();
            SolveMatrix(m, MaxOrder);
            timer.Stop();
            tbTime.Text = timer.ElapsedMilliseconds.ToString();

            for (int i = 0; i < MaxOrder; i ++)
            {
                GSearched[i, 0].Value = Convert.ToString(m.x[i]);
            }
        }
    }
}

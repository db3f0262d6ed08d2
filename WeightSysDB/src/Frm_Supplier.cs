/*
 * Maintains the T_Supplier table through a read-only grid and one name box. Load calls Bind to
 * fill the grid through the shared DBOperate. A row click reads that record again by id into the
 * name box and the hidden id box, and switches the menu to rename-or-delete mode. Add inserts a
 * new name after a duplicate check, while modify and delete act on the hidden id. Each success
 * clears the boxes, restores the add-mode menu and calls Bind again. Every value put into SQL has
 * its single quotes doubled first.
 */
namespace WeightSysDB
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Window for listing, adding, renaming and deleting supplier units, each action backed by a
    /// direct SQL statement.
    /// </summary>
    public class Frm_Supplier : Form
    {
        private IContainer components = null;
        private DataGridView dataGridView1;
        private GroupBox groupBox1;
        private Label label1;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem 保存ToolStripMenuItem;
        private ToolStripMenuItem 删除ToolStripMenuItem;
        private ToolStripMenuItem 退出ToolStripMenuItem;
        private ToolStripMenuItem 增加ToolStripMenuItem;
        /// <summary>
        /// The single DBOperate instance used by every handler for queries, counts and commands.
        /// </summary>
        private WeightSysDB.WeightSysDBClass.DBOperate operate = new WeightSysDB.WeightSysDBClass.DBOperate();
        /// <summary>
        /// The only editable field; it holds a new name in add mode and the replacement name in
        /// rename mode.
        /// </summary>
        private TextBox txtRole;
        /// <summary>
        /// Invisible on screen. It holds the id of the last clicked row, and save and delete read
        /// it, so an empty value means no row is loaded.
        /// </summary>
        private TextBox txtroleid;

        public Frm_Supplier()
        {
            this.InitializeComponent();
        }

        private void Bind()
        {
            // The aliases become the grid's column headers, and rows come out in ascending id
            // order.
            string selectCommand = "select id as 'ID',Supplier as '发货单位',CreateDate as '建立时间' from T_Supplier order by id";
            // Bind is called again after every successful add, rename or delete, so the grid shows
            // the table after each change.
            this.operate.BindDataGridView(this.dataGridView1, selectCommand);
            // Column indexes follow the select list in Bind: 0 is ID, 1 is the unit name.
            this.dataGridView1.Columns[0].Width = 60;
            this.dataGridView1.Columns[1].Width = 180;
        }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The clicked row's ID cell, column 0 of the Bind query; a header click loads nothing.
            if (e.RowIndex < 0) return;
            string supplierId = this.dataGridView1.Rows[e.RowIndex].Cells[0].Value.ToString();
            // Doubling quotes keeps the value one SQL literal; for example, A'B becomes 'A''B'.
            string sql = "select * from T_Supplier where id='" + supplierId.Replace("'", "''") + "'";
            // The record is read from the table by id, not from the grid cells, and Rows[0]
            // expects the id to still match a row.
            DataSet ds = this.operate.GetTable(sql);
            ds.Dispose();
            // Column 1 is Supplier and column 0 is id, by the order of T_Supplier's columns in
            // select *, not the grid's order.
            this.txtRole.Text = ds.Tables[0].Rows[0][1].ToString();
            this.txtroleid.Text = ds.Tables[0].Rows[0][0].ToString();
            // Rename and delete stay disabled until this point, because both need the id written
            // just above.
            this.删除ToolStripMenuItem.Enabled = true;
            this.保存ToolStripMenuItem.Enabled = true;
            // Add stays disabled while a row is loaded, so a loaded name can only be renamed or
            // deleted until the form resets after save or delete.
            this.增加ToolStripMenuItem.Enabled = false;
        }

        /// <summary>
        /// Wired to the form's Load event in InitializeComponent.
        /// </summary>
        private void Frm_Supplier_Load(object sender, EventArgs e)
        {
            this.Bind();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Delete and modify start disabled, the grid is read-only with full-row
        /// selection and no blank new-row line, and the id box is hidden.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Frm_Supplier));
            this.groupBox1 = new GroupBox();
            this.txtroleid = new TextBox();
            this.label1 = new Label();
            this.txtRole = new TextBox();
            this.dataGridView1 = new DataGridView();
            this.menuStrip1 = new MenuStrip();
            this.增加ToolStripMenuItem = new ToolStripMenuItem();
            this.删除ToolStripMenuItem = new ToolStripMenuItem();
            this.保存ToolStripMenuItem = new ToolStripMenuItem();
            this.退出ToolStripMenuItem = new ToolStripMenuItem();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize) this.dataGridView1).BeginInit();
            this.menuStrip1.SuspendLayout();
            base.SuspendLayout();
            this.groupBox1.Controls.Add(this.txtroleid);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtRole);
            this.groupBox1.Location = new Point(12, 37);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(401, 58);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "增加发货单位";
            this.txtroleid.AcceptsReturn = true;
            this.txtroleid.Location = new Point(249, 20);
            this.txtroleid.Name = "txtroleid";
            this.txtroleid.Size = new Size(123, 21);
            this.txtroleid.TabIndex = 4;
            this.txtroleid.Visible = false;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(21, 24);
            this.label1.Name = "label1";
            this.label1.Size = new Size(65, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "发货单位：";
            this.txtRole.AcceptsReturn = true;
            this.txtRole.Location = new Point(92, 20);
            this.txtRole.Name = "txtRole";
            this.txtRole.Size = new Size(226, 21);
            this.txtRole.TabIndex = 0;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.BackgroundColor = Color.White;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new Point(12, 101);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(401, 168);
            this.dataGridView1.TabIndex = 7;
            this.dataGridView1.CellClick += new DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.menuStrip1.Items.AddRange(new ToolStripItem[] { this.增加ToolStripMenuItem, this.删除ToolStripMenuItem, this.保存ToolStripMenuItem, this.退出ToolStripMenuItem });
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.RenderMode = ToolStripRenderMode.System;
            this.menuStrip1.Size = new Size(450, 25);
            this.menuStrip1.TabIndex = 6;
            this.menuStrip1.Text = "menuStrip1";
            this.增加ToolStripMenuItem.Image = (Image) resources.GetObject("增加ToolStripMenuItem.Image");
            this.增加ToolStripMenuItem.Name = "增加ToolStripMenuItem";
            this.增加ToolStripMenuItem.Size = new Size(60, 21);
            this.增加ToolStripMenuItem.Text = "增加";
            this.增加ToolStripMenuItem.Click += new EventHandler(this.增加ToolStripMenuItem_Click);
            this.删除ToolStripMenuItem.Enabled = false;
            this.删除ToolStripMenuItem.Image = (Image) resources.GetObject("删除ToolStripMenuItem.Image");
            this.删除ToolStripMenuItem.Name = "删除ToolStripMenuItem";
            this.删除ToolStripMenuItem.Size = new Size(60, 21);
            this.删除ToolStripMenuItem.Text = "删除";
            this.删除ToolStripMenuItem.Click += new EventHandler(this.删除ToolStripMenuItem_Click);
            this.保存ToolStripMenuItem.Enabled = false;
            this.保存ToolStripMenuItem.Image = (Image) resources.GetObject("保存ToolStripMenuItem.Image");
            this.保存ToolStripMenuItem.Name = "保存ToolStripMenuItem";
            this.保存ToolStripMenuItem.Size = new Size(60, 21);
            this.保存ToolStripMenuItem.Text = "修改";
            this.保存ToolStripMenuItem.Click += new EventHandler(this.保存ToolStripMenuItem_Click);
            this.退出ToolStripMenuItem.Image = (Image) resources.GetObject("退出ToolStripMenuItem.Image");
            this.退出ToolStripMenuItem.Name = "退出ToolStripMenuItem";
            this.退出ToolStripMenuItem.Size = new Size(60, 21);
            this.退出ToolStripMenuItem.Text = "退出";
            this.退出ToolStripMenuItem.Click += new EventHandler(this.退出ToolStripMenuItem_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(192, 192, 255);
            base.ClientSize = new Size(450, 312);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.dataGridView1);
            base.Controls.Add(this.menuStrip1);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "Frm_Supplier";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "发货单位";
            base.Load += new EventHandler(this.Frm_Supplier_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize) this.dataGridView1).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Handler for the menu item shown as 修改; it renames the loaded row.
        /// </summary>
        private void 保存ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only name is refused before any database call.
            if (this.txtRole.Text.Trim() == "")
            {
                MessageBox.Show("信息不完整！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // The existence check uses the hidden id box, so a save with no row clicked finds
                // no match and reports that the unit does not exist.
                string countSql = "select count(*) from T_Supplier where id='" + this.txtroleid.Text.Trim().Replace("'", "''") + "'";
                if (this.operate.RecordCount(countSql) > 0)
                {
                    // The rename does not check whether another row already has the new name, so
                    // it can create a duplicate the add path would refuse.
                    string updateSql = "update T_Supplier set Supplier='" + this.txtRole.Text.Trim().Replace("'", "''") + "' where  id='" + this.txtroleid.Text.Trim().Replace("'", "''") + "'";
                    this.operate.OperateData(updateSql);
                    MessageBox.Show("信息修改成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Clearing both boxes returns the form to add mode; a further save would then
                    // find no id and report that the unit does not exist.
                    this.txtRole.Text = "";
                    this.txtroleid.Text = "";
                    this.删除ToolStripMenuItem.Enabled = false;
                    this.保存ToolStripMenuItem.Enabled = false;
                    this.增加ToolStripMenuItem.Enabled = true;
                    this.Bind();
                    this.txtRole.Focus();
                }
                else
                {
                    MessageBox.Show("发货单位不存在！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Closes only this window.
        /// </summary>
        private void 退出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Any exception thrown by the count or the insert is caught here and shown as a failure
        /// message, and the grid is not rebound.
        /// </summary>
        private void 增加ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The duplicate check runs before the empty check, so an empty name is refused
                // only if no row has an empty Supplier.
                string countSql = "select count(*) from T_Supplier where Supplier='" + this.txtRole.Text.Trim().Replace("'", "''") + "'";
                if (this.operate.RecordCount(countSql) > 0)
                {
                    MessageBox.Show("发货单位已存在！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (this.txtRole.Text.Trim() == "")
                {
                    MessageBox.Show("信息不完整！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    // Only Supplier is written; id and CreateDate are left to the database.
                    string insertSql = "insert into T_Supplier(Supplier) values('" + this.txtRole.Text.Trim().Replace("'", "''") + "')";
                    // The grid refreshes only after the insert runs without throwing.
                    this.operate.OperateData(insertSql);
                    // The name box is cleared before Bind so a second click cannot insert the same
                    // name again.
                    this.txtRole.Text = "";
                    MessageBox.Show("增加发货单位成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.Bind();
                    this.txtRole.Focus();
                }
            }
            catch
            {
                MessageBox.Show("增加发货单位失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// The row deleted is the one last loaded into the id box by a click, not one read from the
        /// grid's current selection.
        /// </summary>
        private void 删除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Delete is enabled only after a cell click, so this empty-selection branch covers the
            // grid losing its selection.
            if (this.dataGridView1.SelectedCells.Count == 0)
            {
                MessageBox.Show("请选择要删除的发货单位", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                string supplierId = this.txtroleid.Text;   // the ID of the row loaded by the click
                // The id value is quote-doubled in the same way as the name in the other
                // statements.
                string deleteSql = "delete from T_Supplier where id='" + supplierId.Replace("'", "''") + "'";
                // The row is deleted at once, with no confirmation prompt.
                this.operate.OperateData(deleteSql);
                MessageBox.Show("删除成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.删除ToolStripMenuItem.Enabled = false;
                this.保存ToolStripMenuItem.Enabled = false;
                // After a delete the buttons go back to the add state, matching the cleared text
                // boxes.
                this.增加ToolStripMenuItem.Enabled = true;
                this.txtRole.Text = "";
                this.txtroleid.Text = "";
                // Bind runs after the boxes are cleared, so the form shows the refreshed list in
                // add mode.
                this.Bind();
                this.txtRole.Focus();
            }
        }
    }
}

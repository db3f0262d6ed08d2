/*
 * Event handlers for a purchase entry form. The Enter key moves focus along a fixed chain of
 * fields, and the chain branches on GlobalDefination.SS_InvoiceType and Sign17. The numeric boxes
 * filter keystrokes, and the grade combo looks up a value from T_DRTable into txtRongZhong. A
 * timer polls serialPort1 and parses a weight string into zhongliang and lbJianJin. Closing the
 * form closes the port and, under Sign26, may click button12.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using WeightSysDB.WeightSysDBClass;

namespace WeightSysDB
{
	public partial class Frm_ComPur : System.Windows.Forms.Form
	{
		/// <summary>
		/// Enter goes to txtSeller unless the invoice type is 3 or 5, in which case it skips to
		/// textBox3.
		/// </summary>
		void txtAddress_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (GlobalDefination.SS_InvoiceType!=3 && GlobalDefination.SS_InvoiceType!=5  )
			{
				if(e.KeyChar == '\r')

				{
					txtSeller.Focus();
				}
			}
			else
			{
				if(e.KeyChar == '\r')

				{
					textBox3.Focus();
				}
			}
		}
		
		void txtSeller_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == '\r')
			
			{
				txtCerNo.Focus();
			}
		}
		
		/// <summary>
		/// When Sign17 is set, Enter looks for an earlier T_Record row with the same trimmed CerNo,
		/// TagBalance 1 and a non-empty Address. It copies that row's address and seller, so the
		/// user can go straight on to cmbGrade.
		/// </summary>
		void txtCerNo_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == '\r')
			{
				if (GlobalDefination.Sign17 == true)
				{
					string sql = "SELECT * FROM  T_Record  WHERE CerNo=@CerNo and TagBalance=1 and Address<>''" ;
					SqlDataAdapter sqldataadapter=new SqlDataAdapter(sql,conn);
					sqldataadapter.SelectCommand.Parameters.AddWithValue("@CerNo", txtCerNo.Text.Trim());
					DataTable dt=new DataTable();
					sqldataadapter.Fill(dt);
					// The query has no ORDER BY, so with several matches the first row returned is
					// used.
					if (dt.Rows.Count>0)
					{
						txtAddress.Text=dt.Rows[0]["Address"].ToString();
						txtSeller.Text=dt.Rows[0]["Seller"].ToString();
						cmbGrade.Focus();
					}
					else
					{
						// With no match, focus goes back to txtAddress only while that box is
						// still blank.
						if (txtAddress.Text.Trim() =="")
						{
							txtAddress.Focus();
						}
						else
						{
							cmbGrade.Focus();
						}
					}
				}
				else
				{
					cmbGrade.Focus();
				}
			}
		}
		
		void cmbGrade_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == '\r')

			{

				// Selecting the whole text first lets the next keystrokes replace the filled-in
				// value instead of appending to it.
				this.txtRongZhong.SelectAll();
				txtRongZhong.Focus();
			}
		}
		
		void txtShuiFen_TextChanged(object sender,EventArgs e)
		{
			// A lone "0" is cleared, and a lone "." becomes "0."
			// with the caret placed after the point.
			if (txtShuiFen.Text == "0")
			{
				txtShuiFen.Text="";
			}
			
			else
			{
				if (txtShuiFen.Text == ".")
				{
					txtShuiFen.Text= "0.";
					txtShuiFen.SelectionStart=2;
				}
			}
		}
		
		/// <summary>
		/// Enter moves to cmbVehType. Enter is then also marked handled by the filter below,
		/// because '\r' is neither a digit, a point nor backspace (char 8).
		/// </summary>
		void txtShuiFen_KeyPress(object sender, KeyPressEventArgs e)
		{
			if(e.KeyChar == '\r')
			{
				cmbVehType.Focus();
			}
			// A second decimal point is rejected, so for example "12.5" cannot take another '.'.
			if (e.KeyChar == '.' && txtShuiFen.Text.IndexOf(".")!=-1)
			{
				e.Handled=true;
			}
			if ((e.KeyChar<'0' || e.KeyChar >'9') && e.KeyChar != '.' && e.KeyChar !=8)
			{
				e.Handled=true;
			}
		}
		
		void cmbGrade_Validated(object sender,EventArgs e)
		{
			// Quotes in the grade are doubled so it stays inside the SQL literal. With no matching
			// row, txtRongZhong keeps its current text.
			string sql="SELECT * FROM T_DRTable Where Grade='"+cmbGrade.Text.Trim().Replace("'", "''")+"'";
			DataSet ds=operate.GetTable(sql);
			ds.Dispose();
			if (ds.Tables[0].Rows.Count > 0)
				txtRongZhong.Text=ds.Tables[0].Rows[0]["RZD"].ToString();
		}
		
		/// <summary>
		/// Same lookup as cmbGrade_Validated, run on click.
		/// </summary>
		void cmbGrade_Click(object sender,EventArgs e)
		{
			string sql="SELECT * FROM T_DRTable Where Grade='"+cmbGrade.Text.Trim().Replace("'", "''")+"'";
			DataSet ds=operate.GetTable(sql);
			ds.Dispose();
			if (ds.Tables[0].Rows.Count > 0)
				txtRongZhong.Text=ds.Tables[0].Rows[0]["RZD"].ToString();
		}
		
		/// <summary>
		/// Each tick parses only what the port buffered since the previous read.
		/// </summary>
		void timer1_Tick(object sender,EventArgs e)
		{
			BPosinew=0;
			Bsj = serialPort1.ReadExisting();
			if(Biao=="XK3106")
			{
				BPosinew=Bsj.IndexOf("\u0002");
				if(Bsj.Length < BPosinew+2+6)
				{
					BPosinew=Bsj.IndexOf("\u0002");
				}
				if(Bsj.Length > BPosinew+2+6)
				{
					if (BPosinew >= 0)
					{
						zhongliang = Bsj.Substring(BPosinew + 2, 6);
						lbJianJin.Text = zhongliang;
						// A reading under 200 counts as the scale having been zeroed, as below.
						if (System.Int32.TryParse(zhongliang, out int kg) && kg < 200)
						{
							GlobalDefination.ZSetting = true;
						}
					}
					
					else
					{
						zhongliang = "000000";
						lbJianJin.Text = zhongliang;
					}
				}
				else
				{
					zhongliang = "000000";
					lbJianJin.Text = zhongliang;
				}
			}
			else
			{
				// Other scales use the configured sign, the offset Bstart and the length Blen.
				// Here >= accepts a buffer that ends exactly at the field. When the sign is
				// absent, BPosi is -1 and the check below shows "000000".
				GlobalDefination.BPosi = Bsj.IndexOf(GlobalDefination.Bsign);
				if (Bsj.Length < GlobalDefination.BPosi + GlobalDefination.Bstart + GlobalDefination.Blen)
				{
					GlobalDefination.BPosi = Bsj.IndexOf(GlobalDefination.Bsign);
				}

				if (Bsj.Length >= GlobalDefination.BPosi + GlobalDefination.Bstart + GlobalDefination.Blen)
				{
					
					if (GlobalDefination.BPosi >= 0)
					{
						// Bflow 1 takes the field as sent. Any other value trims it and reverses
						// the characters, so "0521" becomes "1250".
						if (GlobalDefination.Bflow == 1)
						{
							zhongliang = Bsj.Substring(GlobalDefination.BPosi + GlobalDefination.Bstart, GlobalDefination.Blen);
							lbJianJin.Text = zhongliang;
						}
						else
						{
							zhongliang = Bsj.Substring(GlobalDefination.BPosi + GlobalDefination.Bstart, GlobalDefination.Blen).Trim();

							char[] digits = zhongliang.ToCharArray();
							System.Array.Reverse(digits);
							zhongliang = new string(digits);
							
							lbJianJin.Text = zhongliang;
						}
						
						// A reading under 200 sets ZSetting; a field that is not an integer does not.
						if (System.Int32.TryParse(zhongliang, out int kg) && kg < 200)
						{
							GlobalDefination.ZSetting = true;
						}
					}
					else
					{
						zhongliang = "000000";
						lbJianJin.Text = zhongliang;
					}
				}
				else
				{
					zhongliang = "000000";
					lbJianJin.Text = zhongliang;
				}
			}
			// The picker is refreshed to the current time on every tick.
			dateTimePicker1.Value = System.DateTime.Now;
		}
		
		void cmbVehType_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == '\r')

			{
				txtVehicleno.Focus();
			}
		}
		
		void Frm_ComPur_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			if (serialPort1.IsOpen)
			{
				serialPort1.Close();
				timer1.Enabled = false;
			}
			
			// Under Sign26, a button12 still reading "End" is clicked so that its end action runs
			// as the form closes.
			if(GlobalDefination.Sign26 == true)
			{
				if(button12.Text=="End")
				{
					button12.PerformClick();
				}
			}
		}
		
		/// <summary>
		/// Same keystroke filter as txtShuiFen. Enter moves on to txtShuiFen.
		/// </summary>
		void txtZaZhi_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == '\r')
			
			{
				txtShuiFen.Focus();
			}
			
			if (e.KeyChar == '.' && txtZaZhi.Text.IndexOf(".")!=-1)
			{
				e.Handled=true;
			}
			
			if ((e.KeyChar<'0' || e.KeyChar >'9') && e.KeyChar != '.' && e.KeyChar !=8)
			{
				e.Handled=true;
			}
		}
		
		void txtVehicleno_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == '\r')

			{
				textBox1.Focus();
			}
		}
	}
}

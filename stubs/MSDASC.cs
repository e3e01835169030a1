// Stand-in for the MSDASC Data Links COM library and its ADODB connection (Windows only): PromptNew shows a small
// modal dialog where the user types an OLE DB connection string; OK returns an ADODB connection holding it,
// Cancel returns null.
using System.Drawing;
using System.Windows.Forms;

namespace ADODB
{
    public interface _Connection
    {
        string ConnectionString { get; set; }
    }

    public class ConnectionClass : _Connection
    {
        public string ConnectionString { get; set; }
    }
}

namespace MSDASC
{
    public interface DataLinks
    {
        object PromptNew();
    }

    public class DataLinksClass : DataLinks
    {
        public object PromptNew()
        {
            using (Form form = new Form())
            {
                TextBox txtConnection = new TextBox();
                Button btnOK = new Button();
                Button btnCancel = new Button();
                form.Text = "数据链接属性";
                form.ClientSize = new Size(480, 80);
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterScreen;
                txtConnection.Name = "txtConnection";
                txtConnection.SetBounds(12, 12, 456, 20);
                btnOK.Text = "确定";
                btnOK.DialogResult = DialogResult.OK;
                btnOK.SetBounds(312, 44, 75, 23);
                btnCancel.Text = "取消";
                btnCancel.DialogResult = DialogResult.Cancel;
                btnCancel.SetBounds(393, 44, 75, 23);
                form.Controls.AddRange(new System.Windows.Forms.Control[] { txtConnection, btnOK, btnCancel });
                form.AcceptButton = btnOK;
                form.CancelButton = btnCancel;
                if (form.ShowDialog() != DialogResult.OK)
                {
                    return null;
                }
                ADODB._Connection connection = new ADODB.ConnectionClass();
                connection.ConnectionString = txtConnection.Text;
                return connection;
            }
        }
    }
}

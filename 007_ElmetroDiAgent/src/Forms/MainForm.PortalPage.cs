/*
 * Handles the main form's portal menu and the controls that pick the transfer server mode.
 * Double-clicking a menu tree node finds that node's id in the dynamic menu JSON held in
 * Control.Common.DynamicMenu and checks the configured server type. When the menu needs a single
 * sign-on login, it first makes sure there is a token for the configured institution code, then
 * opens an AgentWebBrowser on the menu URL. The radio-button handlers turn the broker address
 * fields on or off, refill the broker combo box, and pass control on to
 * cmbBrk_SelectedIndexChanged or rbtBox_CheckedChanged.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Elmetro.Di.Agent.Control;
using Elmetro.Di.Api.Model.Response;
using Elmetro.Di.Api.Util;
using DocService = Elmetro.Ef.Broker.Contract.Impl.DocService;
using Elmetro.Di.Api.Contract.Impl;
using System.Configuration;
using Newtonsoft.Json;
using Elmetro.Di.Api;
using Elmetro.Di.Agent.Forms;

namespace Elmetro.Di.Agent.Forms
{
    public partial class MainForm : CommonForm
    {
        #region Events
        void tvList_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            string sMenuUrl = string.Empty;
            string sMenuNm  = e.Node.Text;
            // Tag must not be null; its text is matched against menuId in the dynamic menu JSON.
            string sMenuId  = e.Node.Tag.ToString();

            // The loop below walks up to the root node, so the caption shows the top-level menu
            // name.
            TreeNode node = e.Node;

            while (node.Parent != null) node = node.Parent;
            string sTopMenuNm = node.Text;
            // The institution code is stored encrypted, and each use passes it through
            // EncryptionUtil.DecryptStringFromBytes.
            String sYkiho = ConfigurationManager.AppSettings["Ykiho"];


            string sSsoExecYn = "N";
            string sConnServer = string.Empty;

            string sServerType = ConfigurationManager.AppSettings["Server.Type"];       
            // Broker mode stops before any menu lookup. The switch below only sets the caption
            // label, and any other value leaves sConnServer empty.
            if (sServerType.Equals("Brk"))
            {       
                MessageBox.Show("현재 설정된 전송서버(브로커)에서는 사용할 수 없는 기능입니다.", "ELMETRO e-Form Agent"); 
                return;             
            }       
            switch (sServerType)        
            {       
                case "Ope":         
                    sConnServer = "운영";           
                    break;          
                case "Dev":         
                    sConnServer = "검증";           
                    break;          
                case "Tst":         
                    sConnServer = "개발";           
                    break;      
            }

            JsonResponse obj = JsonConvert.DeserializeObject<JsonResponse>(Control.Common.DynamicMenu);
            if (obj.Data != null)
            {
                // There is no break, so if several entries share the id, the last one's URL and
                // link flag win.
                for (int i = 0; i < obj.LenOfData(); i++)
                {
                    MasterDataJson masterData = obj.Data[i];
                    if (sMenuId == masterData.menuId)
                    {
                        sSsoExecYn = masterData.mnuLnkyn;
                        sMenuUrl = masterData.menuUrlAddr;
                    }
                }
            }

            // An id that is not found, or an entry with no URL, does nothing.
            if (string.IsNullOrEmpty(sMenuUrl))
                return;

            if (sMenuUrl == "about:blank")
            {
                MessageBox.Show("현재 설정된 서버에서는 조회할 수 없는 페이지입니다.", "ELMETRO e-Form Agent");
                return;
            }

            //SSOYN값에 따른 SSO 로그인 시도
            if (sSsoExecYn == "Y")
            {
                if (ConfigurationManager.AppSettings["SsoNoUse.Yn"] == "Y")
                {
                    MessageBox.Show("에이전트 설정(SSO 사용안함)에 따라 해당 서비스는 이용하실 수 없습니다.", "ELMETRO e-Form Agent", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // An empty code skips the login and shows the message in the else branch below.
                if (sYkiho != "")
                {
                    //SSO 로그인할지 검증
                    StringBuilder getToken = new StringBuilder(2000);
                    int result = fnGetToken(getToken);
                            
                    //로그인되어있다면
                    //요양기관기호 변경으로 인한 로그인 처리 추가(데이운영에 계속 로그인되는 문제)
                    string sT = getToken.ToString();
                    // The marker is 14 characters long and is followed by the 8-character
                    // institution code.
                    int iPos = sT.IndexOf("ElmetroOrganNo");

                    if (iPos != -1)
                    { 
                        //Token값에 요양기관기호 조각 String 값 존재여부
                        //최종 검출 요양기관기호
                        sT = sT.Substring(iPos, 22).Substring(14, 8);

                        // If the codes differ, Yes logs out and reads the token again, while No
                        // abandons opening the page.
                        if (EncryptionUtil.DecryptStringFromBytes(sYkiho) != sT)
                        {
                            //요양기관기호 복호화. 로그인시 문제가 있음(Token 요양기관기호와 Body부 요양기관번호 불일치)
                            if (MessageBox.Show("다른 요양기관으로 SSO 로그인 되어 있습니다. 현재 서비스를 요청한 기관(" + EncryptionUtil.DecryptStringFromBytes(sYkiho) + ")으로 갱신 하시겠습니까?", "ELMETRO e-Form Agent SSO 갱신", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                fnLogOut();

                                getToken.Clear();
                                result = fnGetToken(getToken);
                            }
                            else
                            {
                                return;
                            }
                        }
                    }
                    else
                    {
                        // A token without the marker is discarded by logging out and reading the
                        // token again.
                        fnLogOut();

                        getToken.Clear();
                        result = fnGetToken(getToken);
                    }

                    // A buffer of length 0 or 6 is treated as having no usable login, so a new
                    // token is requested for the decrypted code. The value in result is not
                    // checked here.
                    if (getToken.Length == 0 || getToken.Length == 6)
                    {
                        DocService service = new DocService();
                        
                        if (!service.userToken(EncryptionUtil.DecryptStringFromBytes(sYkiho)))
                        {
                            // A cancelled login returns silently, and any other error code shows
                            // its message first.
                            if (!service.TokenErrorResponse.ErrorCode.Equals("Cancel_Error")) 
                            { 
                                MessageBox.Show(service.TokenErrorResponse.ErrorMessage, "ELMETRO e-Form Agent", MessageBoxButtons.OK, MessageBoxIcon.Error); 
                            }

                            return;
                        }
                    }

                }
                else
                {
                    MessageBox.Show("로그인이 필요한 서비스 입니다.\n[환경설정]에서 요양기관기호 설정 후 다시 시도하시기 바랍니다.", "ELMETRO e-Form Agent", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return; 
                }
            }

            string caption = sTopMenuNm + " - " + sMenuUrl + " (" + sMenuId + ") " + "- 현재기관기호(" + EncryptionUtil.DecryptStringFromBytes(sYkiho) + ") - " + sConnServer;
            new AgentWebBrowser(sMenuUrl, sMenuNm, sMenuId) { Text = caption }.Show();
        }

        void rbtIntegration_CheckedChanged(object sender, EventArgs e)
        {
            // Integration mode reuses the broker selection handler, and any other state is handled
            // as the box mode.
            if (rbtIntegration.Checked == true)
            {
                cmbBrk_SelectedIndexChanged(sender, e);
            }
            else
            {
                rbtBox_CheckedChanged(sender, e);
            }
        }

        void rbt_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtBrk.Checked == true || rbtIntegration.Checked == true)
            {
                // This runs before the items are replaced, so it sees the previous selection.
                // Setting SelectedIndex to 0 after Clear moves the index from -1, which raises
                // SelectedIndexChanged again for the new first item.
                cmbBrk_SelectedIndexChanged(sender, e);
                txtIpAddress.Enabled = true;
                txtPort.Enabled = true;
                cmbBrk.Enabled = true;

                if (rbtIntegration.Checked == true)
                {
                    // Integration mode offers one broker target, and broker mode offers three.
                    cmbBrk.Items.Clear();
                    cmbBrk.Items.Add("심사평가정보");
                }
                else
                {
                    cmbBrk.Items.Clear();
                    cmbBrk.Items.Add("심사평가정보");
                    cmbBrk.Items.Add("진료의뢰회송");
                    cmbBrk.Items.Add("추나요법");
                }
                cmbBrk.SelectedIndex = 0;
            }
            else
            {
                // Any mode other than broker or integration disables the address, port and broker
                // fields.
                txtIpAddress.Enabled = false;
                txtPort.Enabled = false;
                cmbBrk.Enabled = false;
            }
        }
        #endregion
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is the designer container and may be null; it is disposed only on an
            // explicit Dispose call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

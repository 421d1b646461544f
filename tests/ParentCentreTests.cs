using System;
using System.IO;
using System.Linq;
using PhoneStandIn;
using UnityEngine;
using UnityEngine.StandIn;
using UnityEngine.UI;
using Xunit;

// The S start's parent centre: from the lobby's Button_ParentCenter to FamilyCenterUIForm and its tabs (account,
// baby file, e-mail us, share), against the server and phone stand-ins.
[Collection("Engine")]
public class ParentCentreTests
{
    /// <summary>
    /// Path prefixes that are joined to child paths, so that Engine.Find and TextOf address
    /// controls inside the account form and the baby file form.
    /// </summary>
    const string Account = "AccountManagerUIForm/";
    const string Baby = "BabyFileUIForm/";

    [Fact]
    public void PhoneCodeSignInShowsTheNumberAndLogOutReturnsToTheSignInForm()
    {
        Run(server =>
        {
            // After this call the account panel is showing, the result prompt is closed and the
            // baby info has been refreshed.
            SignInWithCode(server, "13800001234");

            Assert.Equal("13800001234", TextOf(Account + "AlreadyIn_Image_Bg/PhoneNum_Image_Bg/Text"));
            // Single fails unless exactly one stored account has a non-empty Mobile, so signing in
            // must bind this number to one account and must not add another numbered one.
            Assert.Equal("13800001234", server.Accounts.All.Single(a => a.Mobile != "").Mobile);
            Assert.Equal(server.Accounts.All.Single(a => a.Mobile != "").AccountId, Phone.LoggedInUser);

            // Opened again, the panel shows the number and still offers to bind WeChat.
            Engine.Tap("FamilyCenterUIForm/Panel/Image_Bg1/Button_Home");
            Engine.Tap("Button_ParentCenter");
            Engine.Tap("Toggle_AccountManager");
            Assert.Equal("13800001234", TextOf(Account + "AlreadyIn_Image_Bg/PhoneNum_Image_Bg/Text"));
            Assert.NotNull(Engine.Find(Account + "AlreadyIn_Image_Bg/RelevanceWeChatButton"));
            Assert.Null(Engine.Find(Account + "AlreadyIn_Image_Bg/WeChat_Image"));

            // Close_Button on the signed-in panel signs out: the panel goes, the phone's user is
            // cleared and the saved PhoneAccount preference is deleted.
            Engine.Tap(Account + "AlreadyIn_Image_Bg/Close_Button");
            Engine.Tick();
            Assert.Null(Engine.Find(Account + "AlreadyIn_Image_Bg"));
            Assert.Null(Phone.LoggedInUser);
            Assert.False(PlayerPrefs.HasKey("PhoneAccount"));

            // A wrong code after that sign-in is refused, not taken for the earlier success.
            string wrong = server.Accounts.CaptchaFor("13800001234") == "1111" ? "2222" : "1111";
            Engine.SetInputText(Account + "Login/InputField_Phone", "13800001234");
            Engine.SetInputText(Account + "Login/InputField_VerificationCode", wrong);
            Engine.Tap(Account + "Login/Button_Login");
            // TextOf returns null until the prompt exists, so the wait keeps stepping until the
            // title shows exactly this message.
            SStartTests.RunUntil(() => TextOf(Account + "Panel/TitleImage/Text") == "验证码失效，请重新获取");
            Assert.Null(Engine.Find(Account + "AlreadyIn_Image_Bg"));
        });
    }

    [Fact]
    public void WeChatSignInThenBindingAPhoneShowsBothOnThePanel()
    {
        Run(server =>
        {
            OpenParentCentre();
            Engine.Tap("Toggle_AccountManager");
            Engine.Tap(Account + "Login/Button_WeChat");
            SStartTests.RunUntil(() => Engine.Find(Account + "AlreadyIn_Image_Bg/WeChat_Image") != null);
            Assert.Equal("微信wx_parent", TextOf(Account + "AlreadyIn_Image_Bg/WeChat_Image/Text"));

            Engine.Tap(Account + "AlreadyIn_Image_Bg/RelevancePhoneButton");
            Engine.SetInputText(Account + "AlreadyIn_Image_Bg/BindIngPhonePanel/InputField_Phone", "13900005678");
            Engine.Tap(Account + "AlreadyIn_Image_Bg/BindIngPhonePanel/Button_GetCode");
            // A code exists only after the client has posted the request and the server has stored
            // it; the next line types that same code back.
            SStartTests.RunUntil(() => server.Accounts.CaptchaFor("13900005678") != null);
            Assert.Contains("POST /api/captchas", server.Requests.ToArray());
            Engine.SetInputText(Account + "AlreadyIn_Image_Bg/BindIngPhonePanel/InputField_VerificationCode", server.Accounts.CaptchaFor("13900005678"));
            Engine.Tap(Account + "AlreadyIn_Image_Bg/BindIngPhonePanel/Button_Binding");
            SStartTests.RunUntil(() => Engine.Find(Account + "AlreadyIn_Image_Bg/PhoneNum_Image_Bg") != null);

            Assert.Equal("13900005678", TextOf(Account + "AlreadyIn_Image_Bg/PhoneNum_Image_Bg/Text"));
            Assert.Null(Engine.Find(Account + "AlreadyIn_Image_Bg/BindIngPhonePanel"));
            // Binding has to update the account that holds the WeChat uid; Single also fails if a
            // second account with that uid was created.
            GameServer.Accounts.Account bound = server.Accounts.All.Single(a => a.WechatUid == "wx_parent");
            Assert.Equal("13900005678", bound.Mobile);
        });
    }

    [Fact]
    public void SavedBabyIsShownOnTheNextOpenAndAChangeIsPut()
    {
        Run(server =>
        {
            SignInWithCode(server, "13800001234");
            Engine.Tap("Toggle_BabyFile");
            Engine.SetInputText(Baby + "Name/InputField_Name", "小明");
            Engine.Tap(Baby + "Sex/Button_Sex");
            Engine.Tap(Baby + "SexPanel/ToggleGroup/ToggleWoman");
            Engine.Tap(Baby + "SexPanel/CompleteButton");
            // Pick queues the value the phone's date picker will return, so it must be set before
            // Button_Age opens the picker.
            Phone.Pick("2019-05-20");
            Engine.Tap(Baby + "Age/Button_Age");
            SStartTests.RunUntil(() => TextOf(Baby + "Age/AgeText") == "2019-05-20");
            Engine.Tap(Baby + "Button_Save");
            // Button_Modification appears only after a successful save, in place of the save
            // action.
            SStartTests.RunUntil(() => Engine.Find(Baby + "Button_Modification") != null);

            GameServer.Babies.Baby saved = server.Babies.All.Single();
            // Choosing ToggleWoman is stored as sex 2.
            Assert.Equal(("小明", 2, "2019-05-20"), (saved.Name, saved.Sex, saved.Birth));

            // Home removes the baby file form; reopening the centre builds it again from the saved
            // data, which the next three checks read.
            Engine.Tap("FamilyCenterUIForm/Panel/Image_Bg1/Button_Home");
            Assert.Null(Engine.Find("BabyFileUIForm"));
            Engine.Tap("Button_ParentCenter");
            Assert.Equal("小明", Engine.Find(Baby + "Name/InputField_Name").GetComponent<InputField>().text);
            Assert.Equal("女", TextOf(Baby + "Sex/SexText"));
            Assert.Equal("2019-05-20", TextOf(Baby + "Age/AgeText"));

            Engine.SetInputText(Baby + "Name/InputField_Name", "小红");
            // An existing profile is changed with a PUT, and the server's single record is renamed
            // instead of a second one being added.
            Engine.Tap(Baby + "Button_Modification");
            SStartTests.RunUntil(() => TextOf(Baby + "Panel/TitleImage/Text") == "修改成功");
            Assert.Contains("PUT /api/babies", server.Requests.ToArray());
            Assert.Equal("小红", server.Babies.All.Single().Name);
        });
    }

    [Fact]
    public void ShareTabButtonsCallThePhonesShareWithTheirTargets()
    {
        Run(server =>
        {
            OpenParentCentre();
            // Each tab shows its own form and hides the others.
            Engine.Tap("Toggle_ShareUs");
            Assert.NotNull(Engine.Find("ShareUIForm"));
            Assert.Null(Engine.Find("BabyFileUIForm"));
            Assert.Null(Engine.Find("AccountManagerUIForm"));

            foreach (string button in new[] { "ShareQQButton", "ShareQQCircleButton", "ShareWeChatButton", "ShareWeChatCircleButton" })
                Engine.Tap("ShareUIForm/" + button);

            Assert.Equal(new[] { "SendShare 1 QQ", "SendShare 2 QQ zone", "SendShare 3 WeChat", "SendShare 4 WeChat moments" }, Phone.Shares.ToArray());
            // Sharing also reports a use event to the server, and the test waits for the event
            // with that code.
            SStartTests.RunUntil(() => server.UseEvents.ToArray().Any(e => (int)e["eventCode"] == 1017));

            // The e-mail tab replaces the share form.
            Engine.Tap("Toggle_RelationUs");
            Assert.NotNull(Engine.Find("EamilUsUIForm"));
            Assert.Null(Engine.Find("ShareUIForm"));
        });
    }

    [Fact]
    public void MalformedNumberGetsNoCodeAndAWrongCodeDoesNotSignIn()
    {
        Run(server =>
        {
            OpenParentCentre();
            Engine.Tap("Toggle_AccountManager");
            // A number with letters is refused before any code is stored: a failure prompt shows,
            // and the button keeps its initial label.
            Engine.SetInputText(Account + "Login/InputField_Phone", "138abc");
            Engine.Tap(Account + "Login/Button_GetCode");
            SStartTests.RunUntil(() => Engine.Find(Account + "Panel") != null);
            Assert.Equal("发送失败", TextOf(Account + "Panel/TitleImage/Text"));
            Assert.Null(server.Accounts.CaptchaFor("138abc"));
            Assert.Equal("获取验证码", TextOf(Account + "Login/Button_GetCode/Text"));
            // The prompt must be closed before the form takes input again.
            Engine.Tap(Account + "Panel/TitleImage/Button");

            Engine.SetInputText(Account + "Login/InputField_Phone", "13800001234");
            Engine.Tap(Account + "Login/Button_GetCode");
            SStartTests.RunUntil(() => server.Accounts.CaptchaFor("13800001234") != null);
            string wrong = server.Accounts.CaptchaFor("13800001234") == "1111" ? "2222" : "1111";
            Engine.SetInputText(Account + "Login/InputField_VerificationCode", wrong);
            Engine.Tap(Account + "Login/Button_Login");
            SStartTests.RunUntil(() => TextOf(Account + "Panel/TitleImage/Text") == "验证码失效，请重新获取");
            Assert.Null(Engine.Find(Account + "AlreadyIn_Image_Bg"));
            // A failed sign-in leaves no account holding a number.
            Assert.DoesNotContain(server.Accounts.All, a => a.Mobile != "");
        });
    }

    [Fact]
    public void BabyFileRefusesASaveBeforeSignInAndAnEmptyProfileAfter()
    {
        Run(server =>
        {
            OpenParentCentre();
            Engine.SetInputText(Baby + "Name/InputField_Name", "小明");
            Engine.Tap(Baby + "Button_Save");
            // Saving before any sign-in is refused with a prompt and no request is sent.
            Assert.Equal("请先登录", TextOf(Baby + "Panel/TitleImage/Text"));
            // Closing that prompt goes to the account tab.
            Engine.Tap(Baby + "Panel/TitleImage/Button");
            Assert.True(Engine.Find("Toggle_AccountManager").GetComponent<Toggle>().isOn);
            Assert.NotNull(Engine.Find("AccountManagerUIForm"));

            SignInWithCode(server, "13800001234");
            Engine.Tap("Toggle_BabyFile");
            // After sign-in an empty name is refused locally; the half-second run gives any
            // request time to arrive before the check that none was posted.
            Engine.SetInputText(Baby + "Name/InputField_Name", "");
            Engine.Tap(Baby + "Button_Save");
            Assert.Equal("输入信息", TextOf(Baby + "Panel/TitleImage/Text"));
            Engine.RunFor(0.5f);
            Assert.DoesNotContain("POST /api/babies", server.Requests.ToArray());
        });
    }

    /// <summary>Account tab, SMS code to the number, sign in with it; ends once the panel shows the account and the baby file is refreshed.</summary>
    static void SignInWithCode(GameServer.Server server, string mobile)
    {
        // Opens the centre only when it is not already open, so tests that have already navigated
        // can call this too.
        if (Engine.Find("FamilyCenterUIForm") == null)
            OpenParentCentre();
        Engine.Tap("Toggle_AccountManager");
        Engine.SetInputText(Account + "Login/InputField_Phone", mobile);
        Engine.Tap(Account + "Login/Button_GetCode");
        SStartTests.RunUntil(() => server.Accounts.CaptchaFor(mobile) != null);
        Engine.SetInputText(Account + "Login/InputField_VerificationCode", server.Accounts.CaptchaFor(mobile));
        // Read before the tap, so the later wait compares against the value from before the login
        // and not one that a quick refresh has already replaced.
        BabyInfo before = GameDataCenter.GetInstance().m_BabyInfo;
        Engine.Tap(Account + "Login/Button_Login");
        SStartTests.RunUntil(() => Engine.Find(Account + "AlreadyIn_Image_Bg") != null);
        // The sign-in asks for the account's baby again; its answer refills the baby file.
        SStartTests.RunUntil(() => GameDataCenter.GetInstance().m_BabyInfo != before);
        // The result prompt comes after the panel; it is closed so that later taps reach the form
        // underneath.
        SStartTests.RunUntil(() => Engine.Find(Account + "Panel") != null);
        Engine.Tap(Account + "Panel/TitleImage/Button");
    }

    static void OpenParentCentre()
    {
        Engine.Tap("Button_ParentCenter");
        Assert.NotNull(Engine.Find("FamilyCenterUIForm"));
        Assert.NotNull(Engine.Find("BabyFileUIForm"));
    }

    static string TextOf(string path)
    {
        // Returns null when the path finds nothing, which lets RunUntil conditions keep waiting
        // for a control that has not been built yet.
        return Engine.Find(path)?.GetComponent<Text>().text;
    }

    /// <summary>A new run of the program on its own server and data folder, up to the lobby.</summary>
    static void Run(Action<GameServer.Server> test)
    {
        // Each call runs the program against its own server under the "parent" name, so stored
        // accounts and babies do not carry over between tests.
        SStartTests.OnFreshServer("parent", (server, data) =>
        {
            SStartTests.Boot(server, data);
            // Both conditions are needed: the lobby can show before the tour sign-in has been
            // posted, and the account tests assume that sign-in has already happened.
            SStartTests.RunUntil(() => Engine.Find("LobbyUIForm") != null && server.Requests.ToArray().Contains("POST /api/toursignin"));
            test(server);
            Assert.Empty(Engine.Exceptions);
        });
    }
}

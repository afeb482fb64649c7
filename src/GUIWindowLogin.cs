/*
 * Login screen with name and password boxes, Login, Sign up and Play offline buttons, and two
 * checkboxes that decide whether name and password are kept in the local Database. Login and
 * sign-up first pass checkValidAndRememberInput, then show a wait popup and call WebDatabase with
 * a callback. Each callback closes the wait popup and either loads the profile and moves to the
 * main window, or shows a failure popup. After a successful login or account creation, each later
 * Database save event also triggers a web save. Play offline marks the profile as local after a
 * confirmation popup.
 */
using UnityEngine;

public class GUIWindowLogin : GUIWindowBase
{
    private GUIMyInputBox mName;
    private GUIMyInputPassBox mPass;
    private GUIMyCheckButton mMemNameCheck;
    private GUIMyCheckButton mMemPassCheck;

	public GUIWindowLogin(GUIBase parent)
        : base(parent)
    {
        AddWindowTitle("Login");

        Rect nameRect = new Rect(152.5f, GUIConst.MF_HEADING_TEX_RECT.yMax + 10, 330, 40);

        mName = new GUIMyInputBox(nameRect, "Name:");
        // Previously remembered values, or empty strings, prefill the boxes.
        mName.mInputText = Database.Instance.GetString(Database.Variable.ACCOUNT_NAME, string.Empty);
        AddElement(mName);

        Rect passRect = new Rect(nameRect);
        passRect.y += 50;
        mPass = new GUIMyInputPassBox(passRect, "Password:");
        mPass.mInputText = Database.Instance.GetString(Database.Variable.ACCOUNT_PASS, string.Empty);
        AddElement(mPass);

        Rect btnRect = new Rect(nameRect);
        btnRect.yMax = passRect.yMax;
        // The Login button sits 10 pixels right of the input boxes and spans the height of both.
        btnRect.xMin = btnRect.xMax + 10;
        btnRect.width = GUIConst.BTN_WIDTH;

        AddElement(new GUIMyButton(btnRect, "Login", onLoginBtn));

        Rect signupRect = new Rect(230, 400, GUIConst.BTN_WIDTH, GUIConst.BTN_HEIGHT);
        GUIMyButton signupBtn = new GUIMyButton(signupRect, "Sign up", onSignupBtn);
        // The Sign up button carries a star icon until the flag is set, which happens on a
        // successful login or account creation.
        if(Database.Instance.GetBool(Database.Variable.IS_SIGN_UP_VISITED))
        {
            AddElement(signupBtn);
        }
        else
        {
            AddElementWithIcon(signupBtn, GUIConst.Textures.MF_ICON_STAR, true);
        }

        Rect offlineRect = new Rect(signupRect);
        offlineRect.x += signupRect.width + 10;
        AddElement(new GUIMyButton(offlineRect, "Play offline", onPlayOfflineBtn));

        Rect rememberNameRect = new Rect(GUIConst.MF_WINDOW_TITLE_RECT);
        rememberNameRect.y = passRect.yMax + 10 * 2;
        Rect rememberPassRect = new Rect(rememberNameRect);
        rememberPassRect.y = rememberPassRect.yMax + 10;

        Rect rememberBoxRect = new Rect(rememberNameRect);
        rememberBoxRect.xMin -= 10;
        rememberBoxRect.xMax += 10;
        // The remember box wraps both checkbox rows with a 10-pixel margin on every side.
        rememberBoxRect.yMin -= 10;
        rememberBoxRect.yMax = rememberPassRect.yMax + 10;
        AddElement(new GUIMyBox(rememberBoxRect, string.Empty));

        mMemNameCheck = new GUIMyCheckButton(rememberNameRect, "remember name", onRememberNameBtn);
        // A checkbox starts checked when its value was remembered before, so unchecking it erases
        // the stored value.
        if (!string.IsNullOrEmpty(mName.mInputText))
        {
            mMemNameCheck.IsChecked = true;
        }

        AddElement(mMemNameCheck);

        mMemPassCheck = new GUIMyCheckButton(rememberPassRect, "remember password", onRememberPassBtn);
        if (!string.IsNullOrEmpty(mPass.mInputText))
        {
            mMemPassCheck.IsChecked = true;
        }
        AddElement(mMemPassCheck);
    }

    void onLoginBtn()
    {
        // Input is stored, for checked boxes, before the request is sent, so it stays stored even
        // if the login then fails.
        if(checkValidAndRememberInput())
        {
            GUIWindowPopup waitPopup = UtilityGUI.ShowWaitForServerPopup(m_parent, this);

            // These are copied now, so the callback caches the values that were sent, not later
            // edits to the boxes.
            string name = mName.mInputText;
            string pass = mPass.mInputText;
            WebDatabase.LoadAccountData(m_parent, name, pass, delegate(string serverAnswer)
            {
                waitPopup.Close();
                if (!WebDatabase.ResultCodes.IsAnyError(serverAnswer))
                {
                    bool success = false;

                    // Both of these steps happen before the checksum check, so they also apply
                    // when the payload is then rejected.
                    Database.Instance.SetBool(Database.Variable.IS_SIGN_UP_VISITED, true);

                    WebDatabase.CacheAccount(name, pass);

                    // The answer has the form checksum;payload. The payload is loaded as the saved
                    // game only if the checksum equals the SHA-1 of the payload joined with the
                    // third string of the MissionInfo resource. An answer with no ';', or one that
                    // starts with it (index 0), ends in the corrupted-message popup.
                    int semiIndex = serverAnswer.IndexOf(";");
                    if (semiIndex > 0)
                    {
                        string checksum = serverAnswer.Substring(0, semiIndex);
                        serverAnswer = serverAnswer.Substring(semiIndex + 1);
                        if (checksum == WebDatabase.GetSHA1Hash(serverAnswer + ((StringHolder)Resources.Load("Missions/MissionInfo")).content[2]))
                        {
                            Database.Instance.LoadSavedGame(serverAnswer);
                            // From now on each Database save also calls the web save, passing on
                            // the isGlobalOnly flag.
                            Database.Instance.OnSave += delegate(bool isGlobalOnly) { DatabaseHelper.SaveDatabaseInWeb(isGlobalOnly); };
                            GUIMainMenu.Instance.SetNextWindow(GUIWindowType.MAIN);
                            success = true;
                        }
                    }
                    if(!success)
                    {
                        new GUIWindowPopupFail(m_parent, this, GUIConst.MF_POPUP_BIG_RECT, "Sorry, server message got corrupted!", null, new string[] { "Ok" });
                    }
                }
                else
                {
                    // In the error branch, a null answer is reported as a connection problem and
                    // anything else as a name and password mismatch.
                    string errorMsg;
                    if (serverAnswer == null)
                    {
                        errorMsg = "Please check\nyour internet connection!";
                    }
                    else
                    {
                        errorMsg = "Sorry, given\nname and password\ndo not match!";
                    }
                    new GUIWindowPopupFail(m_parent, this, GUIConst.MF_POPUP_BIG_RECT, errorMsg, null, new string[] { "Ok" });
                }
            });
        }
    }

    void onSignupBtn()
    {
        if (checkValidAndRememberInput())
        {
            GUIWindowPopup waitPopup = UtilityGUI.ShowWaitForServerPopup(m_parent, this);

            string name = mName.mInputText;
            string pass = mPass.mInputText;
            WebDatabase.CheckIfAccountExists(m_parent, name, delegate(string serverAnswer)
            {
                waitPopup.Close();

                // Only the exact answer "OK" leads to account creation. A null answer is reported
                // as no connection, and any other answer as the name being taken.
                if (serverAnswer == "OK")
                {
                    GUIMyInputBox emailInputBox;
                    GUIWindowPopup emailPopup = UtilityGUI.ShowInputPopup(m_parent, this, "e-mail (optional)", "Create account\n" + name, "You dont need to provide an email but you CAN!\nYour email CAN be used to:\n -reset account password\n -receive alrotia-game news", new string[] { "Create account" }, out emailInputBox);
                    emailPopup.AddOnButtonFunction("Create account", delegate()
                    {
                        string email = emailInputBox.mInputText;
                        // A non-empty address must contain both '@' and '.', so "a@b" is refused
                        // with a popup and nothing is sent. An empty address is sent as
                        // "undefined".
                        if (!string.IsNullOrEmpty(email))
                        {
                            if (email.Contains("@") == false || email.Contains(".") == false)
                            {
                                new GUIWindowPopupFail(m_parent, this, GUIConst.MF_POPUP_BIG_RECT, "Please enter\na valid e-mail address!", null, new string[] { "Ok" });
                                return;
                            }
                        }
                        else
                        {
                            email = "undefined";
                        }

                        // The captured waitPopup variable is reused for the second request; the
                        // first wait popup was already closed above.
                        waitPopup = UtilityGUI.ShowWaitForServerPopup(m_parent, this);

                        WebDatabase.CreateAccount(m_parent, name, pass, email, delegate(string serverAnswer2)
                        {
                            waitPopup.Close();
                            if (serverAnswer2 == "OK")
                            {
                                Database.Instance.SetBool(Database.Variable.IS_SIGN_UP_VISITED, true);

                                WebDatabase.CacheAccount(name, pass);

                                // A new account starts as a non-local profile with an empty saved
                                // game, and its saves then go to the web as they do after login.
                                Database.IsLocalProfile = false;
                                Database.Instance.LoadSavedGame(string.Empty);
                                Database.Instance.OnSave += delegate(bool isGlobalOnly) { DatabaseHelper.SaveDatabaseInWeb(isGlobalOnly); };
                                GUIMainMenu.Instance.SetNextWindow(GUIWindowType.MAIN);
                            }
                            else
                            {
                                // The server's answer is appended in brackets so the reason is
                                // shown.
                                new GUIWindowPopupFail(m_parent, this, GUIConst.MF_POPUP_BIG_RECT, "Sorry,\naccount registration failed,\nplease try again!\n(" + serverAnswer2 + ")", null, new string[] { "Ok" });
                            }
                        });
                    });

                    
                }
                else
                {
                    new GUIWindowPopupFail(m_parent, this, GUIConst.MF_POPUP_BIG_RECT, serverAnswer == null ? "Please check\nyour internet connection!" : "Sorry,\n'" + name + "'\nis already registered,\nplease try another name...", null, new string[] { "Ok" });
                }
            });
        }
    }

    void onPlayOfflineBtn()
    {
        GUIMyContainer waitMessageCont = new GUIMyContainer();
        waitMessageCont.Add(new GUIMyText(GUIConst.MF_POPUP_BIG_RECT, "1. no highscores & rankings\n\n2. no account back up in the cloud\n\n3. progress saved only on this device", "PopupTextBigFail"));

        GUIWindowPopupFail popup = new GUIWindowPopupFail(m_parent, this, GUIConst.MF_POPUP_BIG_RECT, "Offline, are you sure?", waitMessageCont, new string[] { "Yes play offline", "Back" });
        // Only "Yes play offline" gets a handler here; it marks the profile as local and opens the
        // main window.
        popup.AddOnButtonFunction("Yes play offline", delegate()
        {
            Database.IsLocalProfile = true;
            GUIMainMenu.Instance.SetNextWindow(GUIWindowType.MAIN);
        });
    }

    void onRememberNameBtn()
    {
        // Unchecking forgets the stored name at once; checking stores nothing until the next login
        // or sign-up attempt.
        if (!mMemNameCheck.IsChecked)
        {
            Database.Instance.Reset(Database.Variable.ACCOUNT_NAME);
        }
    }

    void onRememberPassBtn()
    {
        // Same rule as for the name: only unchecking acts immediately.
        if (!mMemPassCheck.IsChecked)
        {
            Database.Instance.Reset(Database.Variable.ACCOUNT_PASS);
        }
    }

    /// <summary>
    /// Both fields must be non-empty; otherwise a popup asks for them and false stops the request.
    /// On success, values are stored only for the boxes that are checked.
    /// </summary>
    bool checkValidAndRememberInput()
    {
        if (!string.IsNullOrEmpty(mName.mInputText) && !string.IsNullOrEmpty(mPass.mInputText))
        {
            if (mMemNameCheck.IsChecked)
            {
                Database.Instance.SetString(Database.Variable.ACCOUNT_NAME, mName.mInputText);
            }
            if (mMemPassCheck.IsChecked)
            {
                Database.Instance.SetString(Database.Variable.ACCOUNT_PASS, mPass.mInputText);
            }

            return true;
        }
        else
        {
            new GUIWindowPopupFail(m_parent, this, GUIConst.MF_POPUP_BIG_RECT, "Please enter\nname and password!", null, new string[] { "Ok" });
        }

        return false;
    }
}

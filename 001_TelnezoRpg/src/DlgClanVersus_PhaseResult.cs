/*
 * Shows the result of the previous clan-versus phase side by side for the player's clan and the
 * enemy clan, then fades to a cover and destroys itself. OnDialogInit reads both sides'
 * previous-phase histories and bonus tables from UserDataManager and caches the per-side widgets.
 * OnDialogRefresh fills each side's widgets with UpdateData, hides them with Hide, and reveals
 * them again with a timed LeanTween sequence in DoAnim. A touch area appears only when the
 * sequences end; touching it, or closing once it is visible, fires SetOnBtnClose, fades the cover
 * in, fires SetOnCovered and destroys the dialog.
 */
using System.Collections.Generic;
using System;
using Protocol;
using TelnezoRpg;
using UnityEngine;

public class DlgClanVersus_PhaseResult : Dialog {
    /// <summary>
    /// Keys every per-side dictionary; OnDialogRefresh walks all its values, so both sides are
    /// always filled and animated.
    /// </summary>
    enum Type {
        Me,
        Enemy,
    }

    /// <summary>
    /// Called when the player touches to leave, before the cover fades in; its bool result is
    /// ignored.
    /// </summary>
    public delegate bool OnDeleOnBtnClose();
    public OnDeleOnBtnClose SetOnBtnClose;

    /// <summary>
    /// Called once the cover has faded to full alpha, just before the dialog destroys itself.
    /// </summary>
    public delegate bool OnDeleCover();
    public OnDeleCover SetOnCovered;

    public static string Path = "UI/Clan/Versus/DlgClanVersus_PhaseResult";

    // Var
    Dictionary<Type, MsgCVCPhaseHistory> mDicPhaseHistory;

    /// <summary>
    /// Bonus points per phase result for each side; every entry is 0 when that side has no previous
    /// history or no bonus row was found.
    /// </summary>
    Dictionary<CVCPhaseResult, int> mDicBonusScore;
    Dictionary<CVCPhaseResult, int> mDicEnemyBonusScore;

    /// <summary>
    /// The visual tables map each result to a title, flag and font colour: UNEARNED looks exactly
    /// like WIN, and DRAW uses the win flag but its own title and colour.
    /// </summary>
    Dictionary<CVCPhaseResult, string> mDicTitleAtlasName;
    Dictionary<CVCPhaseResult, string> mDicTitleSprName;
    Dictionary<CVCPhaseResult, string> mDicBgTxName;
    Dictionary<CVCPhaseResult, Color> mDicColorFont;

    Dictionary<Type, Transform> mDicTrWinOrLose;
    Dictionary<Type, Transform> mDicTrScores;
    Dictionary<Type, UITexture> mDicTxBg;
    Dictionary<Type, UILabel> mDicTxtClanName;
    Dictionary<Type, UILabel> mDicTxtBattleScore;
    Dictionary<Type, UILabel> mDicTxtBonusScore;
    Dictionary<Type, UILabel> mDicTxtTotalScore;
    Transform mTrTouch;

    UISprite mSprCover;

    // Init
    protected override void OnDialogInit() {
        // Data
        mDicPhaseHistory = new Dictionary<Type, MsgCVCPhaseHistory>();
        // A side gets a key only when its previous-phase history exists; a missing key is what
        // later marks that side as having no clan.
        if (UserDataManager.instance.UserClanCVCPrevPhaseHistory != null) {
            mDicPhaseHistory[Type.Me] = UserDataManager.instance.UserClanCVCPrevPhaseHistory;
        }
        if (UserDataManager.instance.EnemyClanCVCPrevPhaseHistory != null) {
            mDicPhaseHistory[Type.Enemy] = UserDataManager.instance.EnemyClanCVCPrevPhaseHistory;
        }
        MsgCVCPhaseBonusPoint lMsgPhaseBonusPoint = null;
        if (mDicPhaseHistory.ContainsKey(Type.Me)) {
            // The bonus row is chosen by the previous phase's member count and the season index
            // from that side's own history.
            lMsgPhaseBonusPoint = UserDataManager.instance.GetPhaseBonusPointByMemberCount((int)UserDataManager.instance.PrevPhaseCVCMemberCount, mDicPhaseHistory[Type.Me].cvc_season_idx);
        }

        MsgCVCPhaseBonusPoint lMsgEnemyPhaseBonusPoint = null;
        if (mDicPhaseHistory.ContainsKey(Type.Enemy)) {
            lMsgEnemyPhaseBonusPoint = UserDataManager.instance.GetPhaseBonusPointByMemberCount((int)UserDataManager.instance.PrevEnemyPhaseCVCMemberCount, mDicPhaseHistory[Type.Enemy].cvc_season_idx);
        }

        // Example: if the row has point_win 30 and the phase result is WIN, the bonus shown is 30;
        // with no row it is 0.
        mDicBonusScore = new Dictionary<CVCPhaseResult, int>() {
            {CVCPhaseResult.UNEARNED,   (lMsgPhaseBonusPoint == null) ? (int)0 : (int)lMsgPhaseBonusPoint.point_unearned    },
            { CVCPhaseResult.WIN,       (lMsgPhaseBonusPoint == null) ? (int)0 : (int)lMsgPhaseBonusPoint.point_win         },
            { CVCPhaseResult.LOSE,      (lMsgPhaseBonusPoint == null) ? (int)0 : (int)lMsgPhaseBonusPoint.point_lose        },
            { CVCPhaseResult.DRAW,      (lMsgPhaseBonusPoint == null) ? (int)0 : (int)lMsgPhaseBonusPoint.point_draw        },
        };
        mDicEnemyBonusScore = new Dictionary<CVCPhaseResult, int>() {
            {CVCPhaseResult.UNEARNED,   (lMsgEnemyPhaseBonusPoint == null) ? (int)0 : (int)lMsgEnemyPhaseBonusPoint.point_unearned    },
            { CVCPhaseResult.WIN,       (lMsgEnemyPhaseBonusPoint == null) ? (int)0 : (int)lMsgEnemyPhaseBonusPoint.point_win         },
            { CVCPhaseResult.LOSE,      (lMsgEnemyPhaseBonusPoint == null) ? (int)0 : (int)lMsgEnemyPhaseBonusPoint.point_lose        },
            { CVCPhaseResult.DRAW,      (lMsgEnemyPhaseBonusPoint == null) ? (int)0 : (int)lMsgEnemyPhaseBonusPoint.point_draw        },
        };

        mDicTitleAtlasName = new Dictionary<CVCPhaseResult, string>() {
            { CVCPhaseResult.UNEARNED,  "UIAtlas/_selectStage"  },
            { CVCPhaseResult.WIN,       "UIAtlas/_selectStage"  },
            { CVCPhaseResult.LOSE,      "UIAtlas/battle"        },
            { CVCPhaseResult.DRAW,      "UIAtlas/battle"        },
        };

        mDicTitleSprName = new Dictionary<CVCPhaseResult, string>() {
            { CVCPhaseResult.UNEARNED,  "dlg_victory_title"     },
            { CVCPhaseResult.WIN,       "dlg_victory_title"     },
            { CVCPhaseResult.LOSE,      "dlg_defeated_title"    },
            { CVCPhaseResult.DRAW,      "draw"                  },
        };

        mDicBgTxName = new Dictionary<CVCPhaseResult, string>() {
            { CVCPhaseResult.UNEARNED,  "clan_flag_win"     },
            { CVCPhaseResult.WIN,       "clan_flag_win"     },
            { CVCPhaseResult.LOSE,      "clan_flag_lose"    },
            { CVCPhaseResult.DRAW,      "clan_flag_win"     },
        };

        mDicColorFont = new Dictionary<CVCPhaseResult, Color>() {
            { CVCPhaseResult.UNEARNED,  ColorHelper._22 },
            { CVCPhaseResult.WIN,       ColorHelper._22 },
            { CVCPhaseResult.LOSE,      ColorHelper._21 },
            { CVCPhaseResult.DRAW,      ColorHelper._3  },
        };
        // UI
        Transform lTrPanel = GetDialogChild("Panel").transform;
        // Each side uses the same child layout under Me or Enemy, so the two sides differ only in
        // the root folder name.
        mDicTrWinOrLose = new Dictionary<Type, Transform>() {
            { Type.Me,      lTrPanel.Find("Me/Contents/WinOrLose")      },
            { Type.Enemy,   lTrPanel.Find("Enemy/Contents/WinOrLose")   },
        };
        mDicTrScores = new Dictionary<Type, Transform>() {
            { Type.Me,      lTrPanel.Find("Me/Contents/Scores")         },
            { Type.Enemy,   lTrPanel.Find("Enemy/Contents/Scores")      },
        };
        mDicTxBg = new Dictionary<Type, UITexture>() {
            { Type.Me,      lTrPanel.Find("Me/Contents/Bg/Texture").GetComponent<UITexture>()       },
            { Type.Enemy,   lTrPanel.Find("Enemy/Contents/Bg/Texture").GetComponent<UITexture>()    },
        };
        mDicTxtClanName = new Dictionary<Type, UILabel>() {
            { Type.Me,      lTrPanel.Find("Me/Contents/ClanName").GetComponent<UILabel>()       },
            { Type.Enemy,   lTrPanel.Find("Enemy/Contents/ClanName").GetComponent<UILabel>()    },
        };
        mDicTxtBattleScore = new Dictionary<Type, UILabel>() {
            { Type.Me,      lTrPanel.Find("Me/Contents/Scores/BattleScore/Txt").GetComponent<UILabel>()     },
            { Type.Enemy,   lTrPanel.Find("Enemy/Contents/Scores/BattleScore/Txt").GetComponent<UILabel>()  },
        };
        mDicTxtBonusScore = new Dictionary<Type, UILabel>() {
            { Type.Me,      lTrPanel.Find("Me/Contents/Scores/BonusScore/Txt").GetComponent<UILabel>()      },
            { Type.Enemy,   lTrPanel.Find("Enemy/Contents/Scores/BonusScore/Txt").GetComponent<UILabel>()   },
        };
        mDicTxtTotalScore = new Dictionary<Type, UILabel>() {
            { Type.Me,      lTrPanel.Find("Me/Contents/Scores/TotalScore/Txt").GetComponent<UILabel>()      },
            { Type.Enemy,   lTrPanel.Find("Enemy/Contents/Scores/TotalScore/Txt").GetComponent<UILabel>()   },
        };

        mTrTouch = lTrPanel.Find("Touch");

        mSprCover = lTrPanel.Find("CoverPanel/Sprite").GetComponent<UISprite>();

        // The touch background calls OnBtnTouch, but its parent stays inactive until DoAnim's last
        // step enables it.
        SetDialogBtnHandler("Panel/Touch/TouchBg", "OnBtnTouch");
    }

    // Refresh
    protected override void OnDialogRefresh() {
        // Keeps the player from leaving before the reveal finishes.
        mTrTouch.gameObject.SetActive(false);
        // Order matters: UpdateData writes the score labels first, Hide clears them from view, and
        // DoAnim later parses those same label texts as its count-up targets.
        foreach (Type lType in Enum.GetValues(typeof(Type))) {
            UpdateData(lType);
            Hide(lType);
            DoAnim(lType);
        }
    }

    void UpdateData(Type type) {
        // active
        if (!mDicPhaseHistory.ContainsKey(type)) {
            return;
        }

        MsgCVCPhaseHistory lMsgPhaseHistory = mDicPhaseHistory[type];

        // win or lose title
        CVCPhaseResult lPhaseResult = lMsgPhaseHistory.phase_result;
        UISprite lSprForWinOrLose = mDicTrWinOrLose[type].GetComponent<UISprite>();
        // Atlas and sprite are both picked by the phase result, so a LOSE or DRAW title comes from
        // the battle atlas.
        lSprForWinOrLose.atlas = ResourceManager.instance.LoadUIAtlas(mDicTitleAtlasName[lPhaseResult]);
        lSprForWinOrLose.spriteName = mDicTitleSprName[lPhaseResult];
        lSprForWinOrLose.MakePixelPerfect();

        // bg
        string lBgTxName = string.Format("UI/Clan/Src/{0}", mDicBgTxName[lPhaseResult]);
        // The flag texture is loaded from UI/Clan/Src; if loading returns null the texture already
        // on the widget is kept.
        UnityEngine.Object lObjectResult = ResourceManager.instance.Load(lBgTxName, typeof(Texture2D), null);

        if (lObjectResult != null) {
            mDicTxBg[type].mainTexture = lObjectResult as Texture2D;
        }

        // color
        mDicTxtBattleScore[type].color = mDicColorFont[lPhaseResult];
        mDicTxtBonusScore[type].color = mDicColorFont[lPhaseResult];
        mDicTxtTotalScore[type].color = mDicColorFont[lPhaseResult];

        mDicTxtClanName[type].text = lMsgPhaseHistory.name;
        mDicTxtBattleScore[type].text = lMsgPhaseHistory.score.ToString();

        // bonus
        Dictionary<CVCPhaseResult, int> lDicTempBonus = mDicBonusScore;
        // Each side's bonus comes from its own table, built from its own member count and season.
        if (type == Type.Enemy) {
            lDicTempBonus = mDicEnemyBonusScore;
        }
        mDicTxtBonusScore[type].text = lDicTempBonus[lMsgPhaseHistory.phase_result].ToString();

        // total
        mDicTxtTotalScore[type].text = (Utils.ToCurrency((uint)((ulong)lMsgPhaseHistory.score + (ulong)lDicTempBonus[lMsgPhaseHistory.phase_result]))).ToString();
    }

    /// <summary>
    /// Besides the side's own widgets, the no-clan text and the celebration effect are hidden on
    /// every call, whichever side is passed.
    /// </summary>
    void Hide(Type type) {
        NGUITools.SetActive(mDicTxBg[type].gameObject, false);
        NGUITools.SetActive(mDicTrScores[type].gameObject, false);
        NGUITools.SetActive(mDicTrWinOrLose[type].gameObject, false);
        NGUITools.SetActive(mDicTxtClanName[type].gameObject, false);
        NGUITools.SetActive(mDicTxtBonusScore[type].gameObject, false);
        NGUITools.SetActive(mDicTxtBattleScore[type].gameObject, false);
        NGUITools.SetActive(mDicTxtTotalScore[type].gameObject, false);

        Transform lTrNoClan = GetDialogChild("Panel/Enemy/Contents/TxtNoClan");
        if (lTrNoClan != null) {
            NGUITools.SetActive(lTrNoClan.gameObject, false);
        }

        Transform lTrContents = GetDialogChild("Panel/Celebration_Common");
        if (lTrContents != null) {
            NGUITools.SetActive(lTrContents.gameObject, false);
        }
    }

    void DoAnim(Type type) {
        // Each side gets its own sequence and both run at once; only the enemy's flag tween starts
        // 0.2 s later.
        LTSeq lSeq = LeanTween.sequence(true);

        lSeq.append(() => {
            UITexture lTxBg = mDicTxBg[type];
            float lDelay = 0f;
            if (type == Type.Enemy) {
                lDelay = 0.2f;
            }
            // The target height is read from the texture as laid out, so the flag grows from 0
            // back to its layout height.
            float lEndVal = mDicTxBg[type].height;

            LeanTween.value(base.gameObject, (float val, float ratio) => {
                if (lTxBg != null) {
                    lTxBg.height = (int)val;
                }
            }, 0f, lEndVal, 0.6f).setEaseOutBack().setDelay(lDelay).setOnStart(() => {
                NGUITools.SetActive(mDicTxBg[type].gameObject, true);
            });
        });
        lSeq.append(1.5f);

        // Both branches add the same total delay: 1.5 + 2.5 + 0.5 + 2 = 6.5 s without a clan, and
        // 1.5 + 0.5 + 0.8 + 0.7 + 0.5 + 0.5 + 2 = 6.5 s with one, so both sides finish together.
        bool lIsNoClan = !mDicPhaseHistory.ContainsKey(type);

        if (lIsNoClan) {
            lSeq.append(() => {
                // Only the enemy side has a no-clan label; a missing history for the player's side
                // leaves an empty panel.
                if (type == Type.Enemy) {
                    Transform lTrNoClan = GetDialogChild("Panel/Enemy/Contents/TxtNoClan");
                    if (lTrNoClan != null) {
                        NGUITools.SetActive(lTrNoClan.gameObject, true);
                    }
                }
            });
            lSeq.append(2.5f);
        } else {
            lSeq.append(() => {
                NGUITools.SetActive(mDicTxtClanName[type].gameObject, true);
                NGUITools.SetActive(mDicTrScores[type].gameObject, true);
            });
            lSeq.append(0.5f);
            lSeq.append(() => {
                UILabel lTxtBattleScore = mDicTxtBattleScore[type];
                // Counts up from 0 to the number UpdateData wrote, and the label is shown when the
                // tween starts.
                float lEndValue = float.Parse(lTxtBattleScore.text);
                LeanTween.value(base.gameObject, (float val, float ratio) => {
                    if (lTxtBattleScore != null) {
                        lTxtBattleScore.text = Utils.ToCurrency((uint)val);
                    }
                }, 0f, lEndValue, 0.8f).setEaseLinear().setOnStart(() => {
                    NGUITools.SetActive(lTxtBattleScore.gameObject, true);
                });
            });
            // Each wait after a count-up is at least as long as that tween, so the labels appear
            // one after another.
            lSeq.append(0.8f);
            lSeq.append(() => {
                UILabel lTxtBonusScore = mDicTxtBonusScore[type];
                float lEndValue = float.Parse(lTxtBonusScore.text);
                LeanTween.value(base.gameObject, (float val, float ratio) => {
                    if (lTxtBonusScore != null) {
                        lTxtBonusScore.text = Utils.ToCurrency((uint)val);
                    }
                }, 0f, lEndValue, 0.5f).setEaseLinear().setOnStart(() => {
                    NGUITools.SetActive(lTxtBonusScore.gameObject, true);
                });
            });
            lSeq.append(0.7f);
            lSeq.append(() => {
                UILabel lTxtTotalScore = mDicTxtTotalScore[type];
                float lEndValue = float.Parse(lTxtTotalScore.text);
                LeanTween.value(base.gameObject, (float val, float ratio) => {
                    if (lTxtTotalScore != null) {
                        lTxtTotalScore.text = Utils.ToCurrency((uint)val);
                    }
                }, 0f, lEndValue, 0.5f).setEaseLinear().setOnStart(() => {
                    NGUITools.SetActive(lTxtTotalScore.gameObject, true);
                });
            });
            lSeq.append(0.5f);
        }

        lSeq.append(0.5f);
        if (!lIsNoClan) {
            lSeq.append(() => {
                MsgCVCPhaseHistory lMsgPhaseHistory = mDicPhaseHistory[type];
                // The celebration effect plays only on the player's side and only for WIN or
                // UNEARNED.
                if ((int)type == (int)Type.Me)
                {
                    if (lMsgPhaseHistory.phase_result == CVCPhaseResult.WIN || lMsgPhaseHistory.phase_result == CVCPhaseResult.UNEARNED)
                    {
                        Transform lTrContents = GetDialogChild("Panel/Celebration_Common");
                        if (lTrContents != null)
                        {
                            NGUITools.SetActive(lTrContents.gameObject, true);
                        }
                    }
                }

                Transform lTrWinOrLose = mDicTrWinOrLose[type];
                // The title starts at five times its size and bounces down to normal scale in 0.15
                // s, like a stamp.
                lTrWinOrLose.localScale = new Vector3(5f, 5f, 5f);
                LeanTween.scale(lTrWinOrLose.gameObject, Vector3.one, 0.15f).setEaseOutBounce().setOnStart(() => {
                    NGUITools.SetActive(lTrWinOrLose.gameObject, true);
                });
            });
        }
        lSeq.append(2f);

        // Both sequences reach this step; the activeSelf check lets the first one turn on the
        // touch area and makes the second a no-op.
        lSeq.append(() => {
            if (!mTrTouch.gameObject.activeSelf) {
                mTrTouch.gameObject.SetActive(true);
            }
        });
    }

    /// <summary>
    /// Hides the touch area first so a second touch cannot start another fade.
    /// </summary>
    void OnBtnTouch() {
        NGUITools.SetActive(mTrTouch.gameObject, false);
        if (SetOnBtnClose != null) {
            SetOnBtnClose();
        }

        LTSeq lSeq = LeanTween.sequence(true);
        lSeq.append(() => {
            LeanTween.value(base.gameObject, Fade, 0f, 1f, 1.5f);
        });
        // Waits 1.7 s, longer than the 1.5 s fade, so the cover is fully opaque before the
        // callback and the destroy.
        lSeq.append(1.7f);
        lSeq.append(() => {
            if (SetOnCovered != null) {
                SetOnCovered();
            }

            Destory();
        });
    }

    /// <summary>
    /// Destroys the dialog's own game object.
    /// </summary>
    public void Destory() {
        NGUITools.Destroy(base.gameObject);
    }

    /// <summary>
    /// Drives the cover sprite's alpha; OnBtnTouch tweens it from 0 to 1.
    /// </summary>
    public void Fade(float val) {
        mSprCover.alpha = val;
    }

    /// <summary>
    /// Closing acts only after the reveal has finished and the touch area is visible, and then
    /// behaves like a touch.
    /// </summary>
    protected override void OnBtnClose() {
        if (mTrTouch.gameObject.activeSelf) {
            OnBtnTouch();
        }
    }
}

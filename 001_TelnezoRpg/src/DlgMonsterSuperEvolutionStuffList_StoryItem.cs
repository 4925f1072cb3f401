/*
 * Cell that shows a super-evolution stone's story text, looked up in the string table by its id.
 */
using Protocol;
using TelnezoRpg;
using UnityEngine;

/// <summary>
/// 超進化アイテム【ストーリー説明】部分のテーブルビュー
/// </summary>
public class DlgMonsterSuperEvolutionStuffList_StoryItem : MonoBehaviour
{
    /// ストーリーラベル
    private UILabel mLblDesc;

    /// <summary>
    /// Caches the label at the same path that the stuff list's hidden measuring template uses.
    /// </summary>
    private void Awake()
    {
        mLblDesc = transform.Find("Container/TxtDesc").GetComponent<UILabel>();
    }

    public void SetData(uint desc)
    {
        // The id is resolved to localized text each time it is set.
        mLblDesc.text = StringTable.Get(desc);
    }
}

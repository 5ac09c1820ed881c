/*
 * Holds the scripted dialogue for fifteen stages and, in a parallel table, the name of the
 * portrait expression to show with each line. Both tables are static nested dictionaries keyed
 * first by stage number and then by line number, so a stage's line n in one table pairs with entry
 * n in the other. The two instance methods only look up a stage and hand back its inner
 * dictionary; they do no ordering, copying or validation. StorySettingBase is a separate plain
 * holder for one story string and one face string.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Both tables are static, so every instance of this component shares them, and they can also be
/// reached through the class name without any instance. The two tables must stay in step: in the
/// shown data, every stage from 1 to 15 has the same line keys in both tables. Each stage has 2 to
/// 4 lines, and its keys start at 1 with no gaps. A line added to one table needs the same stage
/// and line key in the other, or a lookup by that key will fail on one side. For example, stage 4
/// has keys 1 to 4 in both tables, so key 2 pairs the second story line with "Normal".
/// </summary>
public class StorySetting : MonoBehaviour
{
    /// ストーリー設定
    public static Dictionary<int, Dictionary<int, string>> storySetting = new Dictionary<int, Dictionary<int, string>>()
    {
        //_____1面_____
        {
            1,
            new Dictionary<int, string>()
            {
                { 1, "お店が段ボールは淋しいにゃ" },
                { 2, "机をもってきて欲しいにゃ" },
            }
        },
        //_____2面_____
        {
            2,
            new Dictionary<int, string>()
            {
                { 1, "ネコの鼻は敏感にゃ～" },
                { 2, "悪いんだけど、うちわを取ってきてほしいにゃ" },
                { 3, "この大役を任せれるのはキミしかいにゃい！" }
            }
        },
        //_____3面_____
        {
            3,
            new Dictionary<int, string>()
            {
                { 1, "ねずみくんは只のねずみじゃないにゃ～" },
                { 2, "世界の財宝を集めているトレジャーハンターさんにゃ！" },
                { 3, "いろんな事を知ってる頭のいいねずみさんにゃ～" },
            }
        },
        //_____4面_____
        {
            4,
            new Dictionary<int, string>()
            {
                { 1, "ねずみくんのおかげで新商品の試作品が完成したにゃ！" },
                { 2, "私はお店から離れられないから、" },
                { 3, "キミが町のネコに試食をさせてきて欲しいにゃ" },
                { 4, "まだ4つしかないけど、よろしくにゃ～" },
            }
        },
        //_____5面_____
        {
            5,
            new Dictionary<int, string>()
            {
                { 1, "ボロボロで困ったにゃ～" },
                { 2, "物置からトンカチを取ってきて欲しいにゃ～" }
            }
        },
        //_____6面_____
        {
            6,
            new Dictionary<int, string>()
            {
                { 1, "この辺は海が近いから風が強いんだにゃ〜" },
                { 2, "リヤカーはタダだけど、パラソルは買ったんだにゃ！" },
                { 3, "どこまで飛んだか心配だにゃ" }
            }
        },
        //_____7面_____
        {
            7,
            new Dictionary<int, string>()
            {
                { 1, "猫の縄張り争いは激しいにゃ！" },
                { 2, "危険だからキミは手をだしたらダメにゃ！" },
                { 3, "猫の爪は鉄だって切り裂くにゃ！" },
                { 4, "茶色くて大きい猫がこの辺を仕切ってるから探してきてにゃ！" }
            }
        },
        //_____8面_____
        {
            8,
            new Dictionary<int, string>()
            {
                { 1, "茶色い猫はこの辺を仕切ってるボスさんにゃ！" },
                { 2, "仲間も増えたし、お揃いの制服が欲しくなってきたにゃ～" },
                { 3, "お買い物を頼んでいいかにゃ？" }
            }
        },
        //_____9面_____
        {
            9,
            new Dictionary<int, string>()
            {
                { 1, "こんにゃこともあろうかと…" },
                { 2, "半年前に普通自動車ネコ免許をとったんだにゃ！" },
                { 3, "早く鍵を見つけてきて欲しいにゃ〜" }
            }
        },
        //_____10面_____
        {
            10,
            new Dictionary<int, string>()
            {
                { 1, "ペンキは怖いにゃ・・・" },
                { 2, "白ネコなんで取り扱いには注意にゃ！" }
            }
        },
        //_____11面_____
        {
            11,
            new Dictionary<int, string>()
            {
                { 1, "シンプルイズベストにゃ！" },
                { 2, "素材の味を楽しむって言うじゃにゃい？" },
                { 3, "ってわけで、魚が欲しいにゃ！" }
            }
        },
        //_____12面_____
        {
            12,
            new Dictionary<int, string>()
            {
                { 1, "あれは有名な悪戯カモメにゃ！" },
                { 2, "気に入ったものなら、すぐお持ち帰りする癖があるにゃ～" },
                { 3, "わたしも連れ去られそうになった事が何度も・・・" },
                { 4, "とにかく捕まえてにゃ！" }
            }
        },
        //_____13面_____
        {
            13,
            new Dictionary<int, string>()
            {
                { 1, "カモメさんにも仲間になってもらったにゃ！" },
                { 2, "海軍のカレーは秘密の特製スパイスを調合しているらしいにゃ！" },
                { 3, "スパイスを売ってもらえにゃいかな？" },
                { 4, "聞いてきて欲しいにゃ～" }
            }
        },
        //_____14面_____
        {
            14,
            new Dictionary<int, string>()
            {
                { 1, "カレーだけでもすご〜〜く美味しいにゃ！" },
                { 2, "うっかりカレーの鍋にヨダレが入りそうになったにゃ〜" },
                { 3, "でもやっぱりカレーパンは揚げたてが最高なんだにゃ！" },
                {4, "カレーパンを揚げる鍋を探してきて欲しいにゃ！" }
            }
        },
        //_____15面_____
        {
            15,
            new Dictionary<int, string>()
            {
                { 1, "大変だにゃ！！泥棒がはいったにゃ！" },
                { 2, "あのスパイスが無いとカレーパンが作れないにゃ〜！！" },
                { 3, "泥棒をさがしてきて欲しいにゃ！" },
                { 4, "頼みの綱はキミだけにゃ！マジで頼むにゃ〜！" }
            }
        }

    };

    /// ストーリー立ち絵設定
    public static Dictionary<int, Dictionary<int, string>> faceSetting = new Dictionary<int, Dictionary<int, string>>()
    {
        //_____1面_____
        {
            1,
            new Dictionary<int, string>()
            {
                { 1, "Normal" },
                { 2, "Yorokobi" },
            }
        },
        //_____2面_____
        {
            2,
            new Dictionary<int, string>()
            {
                { 1, "Normal" },
                { 2, "Yorokobi" },
                { 3, "Kime" }
            }
        },
        //_____3面_____
        {
            3,
            new Dictionary<int, string>()
            {
                { 1, "Normal" },
                { 2, "Normal" },
                { 3, "Yorokobi" },
            }
        },
        //_____4面_____
        {
            4,
            new Dictionary<int, string>()
            {
                { 1, "Yorokobi" },
                { 2,"Normal" },
                { 3,"Normal" },
                { 4,"Yorokobi" },
            }
        },
        //_____5面_____
        {
            5,
            new Dictionary<int, string>()
            {
                { 1, "Komari" },
                { 2, "Komari" }
            }
        },
        //_____6面_____
        {
            6,
            new Dictionary<int, string>()
            {
                { 1, "Komari" },
                { 2, "Naki" },
                { 3, "Naki" }
            }
        },
        //_____7面_____
        {
            7,
            new Dictionary<int, string>()
            {
                { 1, "Odoroki" },
                { 2, "Odoroki" },
                { 3, "Naki" },
                { 4, "Naki" }
            }
        },
        //_____8面_____
        {
            8,
            new Dictionary<int, string>()
            {
                { 1, "Normal" },
                { 2, "Yorokobi" },
                { 3, "Normal" }
            }
        },
        //_____9面_____
        {
            9,
            new Dictionary<int, string>()
            {
                { 1, "Kime" },
                { 2, "Yorokobi" },
                { 3, "Yorokobi" }
            }
        },
        //_____10面_____
        {
            10,
            new Dictionary<int, string>()
            {
                { 1, "Komari" },
                { 2, "Tukkomi" }
            }
        },
        //_____11面_____
        {
            11,
            new Dictionary<int, string>()
            {
                { 1, "Yorokobi" },
                { 2, "Normal" },
                { 3, "Yorokobi" }
            }
        },
        //_____12面_____
        {
            12,
            new Dictionary<int, string>()
            {
                { 1, "Odoroki" },
                { 2, "Odoroki" },
                { 3, "Naki" },
                { 4, "Ikari" }
            }
        },
        //_____13面_____
        {
            13,
            new Dictionary<int, string>()
            {
                { 1, "Yorokobi" },
                { 2, "Normal" },
                { 3, "Normal" },
                { 4, "Yorokobi" },
            }
        },
        //_____14面_____
        {
            14,
            new Dictionary<int, string>()
            {
                { 1, "Yorokobi" },
                { 2, "Tukkomi" },
                { 3, "Yorokobi" },
                { 4, "Yorokobi" }
            }
        },
        //_____15面_____
        {
            15,
            new Dictionary<int, string>()
            {
                { 1, "Odoroki" },
                { 2, "Odoroki" },
                { 3, "Naki" },
                { 4, "Naki" }
            }
        }

    };


    /// ストーリー設定を取得
    /// ステージ番号
    /// セリフリスト
    public Dictionary<int, string> GetStoryData(int _stageNumber)
    {
        // The Dictionary indexer throws KeyNotFoundException for any stage number outside 1 to 15,
        // such as 0 or 16, and there is no fallback. The inner dictionary is returned by
        // reference, so a caller that adds, removes or edits entries changes the shared static
        // table for every later call.
        return storySetting[_stageNumber];
    }

    /// ストーリー立ち絵設定を取得
    /// ステージ番号
    /// 立ち絵リスト
    public Dictionary<int, string> GetStoryFaceData(int _stageNumber)
    {
        // The lookup works the same way as GetStoryData, with the same exception on an unknown
        // stage and the same shared, modifiable result. Index the returned dictionary with the
        // line key used for the story text. For example, stage 10 yields key 1 "Komari" and key 2
        // "Tukkomi", matching that stage's two story lines.
        return faceSetting[_stageNumber];
    }
}

/// <summary>
/// This is a plain data holder with no constructor or behaviour, and it does not derive from
/// MonoBehaviour, so it can be created with new.
/// </summary>
public class StorySettingBase
{
    /// <summary>
    /// Both public string fields start as null until they are assigned.
    /// </summary>
    public string story;
    public string face;
}

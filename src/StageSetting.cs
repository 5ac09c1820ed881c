/*
 * Stores the per-stage game text in static tables keyed by stage number and serves it to the rest
 * of the game by language and by page. Two parallel tables hold the same stages: one Japanese and
 * one English. Each entry carries the request, hint, answer, clear line, bread name and
 * description, and shop number. A third table holds numbered story lines per stage. GetStageData
 * and GetStageDataList choose between the two stage tables by comparing Initializer.language with
 * "Japanese". GetStageDataList and GetMaxPage both split the stages into pages of
 * StageSelectManager.maxList entries. Because the tables are static, every StageSetting component
 * reads and writes the same data.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The lookup methods below are instance methods, so callers need a StageSetting component to reach
/// them. GetMaxPage is the exception, and the tables themselves can also be read directly as static
/// fields.
/// </summary>
public class StageSetting : MonoBehaviour
{
    /// <summary>
    /// Japanese stage table. Its keys run without gaps from 1 to 15, and each key equals the
    /// stageNumber inside its entry. GetStageDataList depends on the keys being contiguous from 1,
    /// because it looks up every key from the page start up to Count. shopNumber is not unique:
    /// stages 2 and 3 share 2, 11 and 12 share 10, and 13 and 14 share 11. It therefore cannot be
    /// used as a key in place of the stage number.
    /// </summary>
    public static Dictionary<int, StageSettingBase> stageSetting = new Dictionary<int, StageSettingBase>()
    {
        {
            1,
            new StageSettingBase()
            {
            stageNumber = 1,
            shopNumber = 1,
            request = "机を取ってきて欲しいにゃ",
            hint = "部屋は1つだけではありません。",
            answer = "隣の部屋に行くとあります。",
            clear = "ありがとにゃ～",
            breadName = "パン1",
            breadDescription = "パン1のせつめいです"
            }
        },
        {
            2,
            new StageSettingBase()
            {
            stageNumber = 2,
            shopNumber = 2,
            request = "うちわを取ってきて欲しいにゃ",
            hint = "机の上の果物カゴの下に鍵があります。",
            answer = "外の物置から踏み台を手に入れて、冷蔵庫の前に使うと高い棚が開きます。",
            clear = "成功の匂いがするにゃ～",
            breadName = "パン2",
            breadDescription = "パン2のせつめいです"
            }
        },
        {
            3,
            new StageSettingBase()
            {
            stageNumber = 3,
            shopNumber = 2,
            request = "ねずみくんを探してにゃ",
            hint = "公園にねずみくんがいます。たこやきが欲しいようです。",
            answer = "たこはトイレの横の草むらにいます。",
            clear = "考えるのは苦手にゃ～",
            breadName = "パン3",
            breadDescription = "パン3のせつめいです"
            }
        },
        {
            4,
            new StageSettingBase()
            {
            stageNumber = 4,
            shopNumber = 3,
            request = "試食を4人にさせて欲しいにゃ",
            hint = "神社の前の猫が壊した物は、部屋の机にあるボンドでなおります。",
            answer = "「神社の前の猫」「お店のおばあさん」「ゴミ箱の中の猫」にパンをあげると、海側の門の前にネコが現れます。",
            clear = "つまみ喰いはダメにゃ～",
            breadName = "パン4",
            breadDescription = "パン4のせつめいです"
            }
        },
        {
            5,
            new StageSettingBase()
            {
            stageNumber = 5,
            shopNumber = 4,
            request = "物置のトンカチを取ってきてにゃ",
            hint = "お店に錆び取りスプレーがあります。部屋にあるブタの貯金箱の謎を解いて購入しましょう。",
            answer = "謎の答えは物置前の花の数です。「赤：2」「青：1」「黄：3」です。",
            clear = "ネコもトンカチぐらい使えるにゃ",
            breadName = "パン5",
            breadDescription = "パン5のせつめいです"
            }
        },
        {
            6,
            new StageSettingBase()
            {
            stageNumber = 6,
            shopNumber = 5,
            request = "パラソルを探してきて欲しいにゃ",
            hint = "ゴミ箱の横のベンチの後ろにホッピングがあります。トランポリン横で倒れている猫にあげましょう。",
            answer = "フェンスの謎はネコの飛ぶ高さです。「赤：上」「青：下」「緑：真ん中」の位置にボタンがくるようにしましょう。",
            clear = "パラソルで空は飛べるのかにゃ？",
            breadName = "パン6",
            breadDescription = "パン6のせつめいです"
            }
        },
        {
            7,
            new StageSettingBase()
            {
            stageNumber = 7,
            shopNumber = 6,
            request = "助けを呼んできて欲しいにゃ",
            hint = "トイレに強そうな猫がいますが、トイレットペーパーが欲しいようです。ブタの貯金箱が乗っている棚の謎を解きましょう。ゴミ箱の猫と、神社の猫の会話。部屋の果物カゴの手紙がヒントです。",
            answer = "流しの扉を開けてハチミツを手に入れます。神社の木の穴に使いましょう。よってきた虫の大きさが答えです。4段階の大きさがあるので「（大きい）▲・■・★・●（小さい）」の順番に大きさをあわせましょう。",
            clear = "私も昔は悪だったにゃ～",
            breadName = "パン7",
            breadDescription = "パン7のせつめいです"
            }
        },
        {
            8,
            new StageSettingBase()
            {
            stageNumber = 8,
            shopNumber = 7,
            request = "エプロンを買ってきて欲しいにゃ",
            hint = "桟橋に行くとワインを探している猫がいます。ゴミ箱の猫が持っているのでもらって渡しましょう。海岸の柵の前にある木箱の謎は枠の色に注目。",
            answer = "ワインボトルの色と枠の色から答えは「1735」。布をお店のおばあさんに渡しましょう。",
            clear = "コックさん帽子にはあこがれるにゃ",
            breadName = "パン8",
            breadDescription = "パン8のせつめいです"
            }
        },
        {
        9,
        new StageSettingBase()
            {
            stageNumber = 9,
            shopNumber = 8,
            request = "車の鍵を探してきて欲しいにゃ",
            hint = "鍵は公園排水溝の中ですが、すぐには取れません。海岸の柵の前にあるごみ箱の謎のヒントは、猫たちの会話に注意しましょう。",
            answer = "夜の8時15分まで断水と言っている猫がいます。謎のアルファベットを逆さに読むと「pm」。答えは左から「5180」になります。ポリタンクを手に入れて海に使いましょう。海水の入ったポリタンクを排水溝に使いましょう。",
            clear = "アクセルに足が届か・・・",
            breadName = "パン9",
            breadDescription = "パン9のせつめいです"
            }
        },
        {
        10,
        new StageSettingBase()
            {
            stageNumber = 10,
            shopNumber = 9,
            request = "ペンキが欲しいにゃ",
            hint = "桟橋の黒ネコと話しましょう。ゴミ箱の猫の「足あと3歩」とは、砂浜の猫の足跡です。砂浜にスコップがあるので手に入れて掘ってみましょう。",
            answer = "狛犬の口から双眼鏡を入手し、たこやき屋の後ろの飛空船に使います。部屋の流しの謎の答えは「シマウマ」。庭のサボテンの下にスコップを使うと、鍵を入手できます。桟橋の黒ネコに渡しましょう。",
            clear = "芸術家になった気分にゃ",
            breadName = "パン10",
            breadDescription = "パン10のせつめいです"
            }
        },
        {
        11,
        new StageSettingBase()
            {
            stageNumber = 11,
            shopNumber = 10,
            request = "海で魚を釣ってきて欲しいにゃ",
            hint = "釣り竿はトイレの中にあります。桟橋で釣りをしましょう。釣り竿は何度でも使えます。",
            answer = "釣り竿で2回釣りをしましょう。2回目に長靴が手に入るので浜辺の猫に渡しましょう。「伝説の釣り針」と「釣り竿」を合成すると伝説の釣り竿になるので、それで釣りをしましょう。",
            clear = "釣りは素潜り派にゃ",
            breadName = "パン11",
            breadDescription = "パン11のせつめいです"
            }
        },
        {
        12,
        new StageSettingBase()
            {
            stageNumber = 12,
            shopNumber = 10,
            request = "カモメを捕まえてにゃ！",
            hint = "お店の前にいるカモメをタップすると公園の方に逃げます。いろんな所に隠れているので探しましょう。",
            answer = "①トイレの横の繁み　②ベンチの後ろの木の穴　③たこやき屋の裾　④大量のカモメは右下あたり",
            clear = "4足歩行の時は素早く動けたにゃ",
            breadName = "パン12",
            breadDescription = "パン12のせつめいです"
            }
        },
        {
        13,
        new StageSettingBase()
            {
            stageNumber = 13,
            shopNumber = 11,
            request = "スパイスを買ってきて欲しいにゃ",
            hint = "アップルパイの材料を集めるステージです。レシピは部屋の冷蔵庫にはってあります。集めた材料をオーブンの上のボールに使いましょう。流しの扉の謎のヒントは公園のトイレがある場所です。",
            answer = "①「リンゴ」は、部屋の果物カゴ　②「小麦」は、たこやき屋　③「ハチミツ」は、部屋の流しの中。謎の答えは左から「青・黄・赤」　④「バター」は、砂浜から「ほら貝」を入手し、神社に使うと猫が出てきます。冷蔵庫から入手した「牛乳」を渡しましょう。",
            clear = "カレーはナンの方が好きにゃ",
            breadName = "パン13",
            breadDescription = "パン13のせつめいです"
            }
        },
        {
        14,
        new StageSettingBase()
            {
            stageNumber = 14,
            shopNumber = 11,
            request = "大きな鍋が欲しいにゃ",
            hint = "砂浜のカメを助けましょう。神社の謎はたこやき屋と猫たちの会話にヒントがあります。",
            answer = "神社の謎の答えは「左の猫は赤」「真ん中の猫は黄」「右の猫は黒」です。ネコよけスプレーを悪ネコに使いましょう。変化する絵画の謎は「エビ」です。ショップの箱に入力しましょう。",
            clear = "猫舌がなおらにゃい",
            breadName = "パン14",
            breadDescription = "パン14のせつめいです"
            }
        },
        {
        15,
        new StageSettingBase()
            {
            stageNumber = 15,
            shopNumber = 12,
            request = "泥棒を捕まえて欲しいにゃ",
            hint = "ゴミ箱の猫と話す「あみだくじ」がもらえます。いろんな猫と話しましょう。",
            answer = "あみだくじの番号通りに猫たちの会話の中の暗号を読むと「コマイヌハチカイ」。神社の前の狛犬を8回タップしましょう。",
            clear = "名探偵って響きが好きにゃ",
            breadName = "パン15",
            breadDescription = "パン15のせつめいです"
            }
        },
    };

    /// <summary>
    /// English counterpart of stageSetting, used whenever Initializer.language is anything other
    /// than "Japanese". It has the same keys, stageNumber and shopNumber values, only with the text
    /// translated. GetMaxPage counts only the Japanese table, so the two tables must keep the same
    /// number of stages. Otherwise the page count and the English page contents would disagree.
    /// </summary>
    public static Dictionary<int, StageSettingBase> stageSetting_Overseas = new Dictionary<int, StageSettingBase>()
    {
        {
            1,
            new StageSettingBase()
            {
            stageNumber = 1,
            shopNumber = 1,
            request = "Please bring me a desk, meow",
            hint = "There is more than one room.",
            answer = "It's in the room next door.",
            clear = "Thank you, meow~",
            breadName = "Bread 1",
            breadDescription = "This is the description of Bread 1"
            }
        },
        {
            2,
            new StageSettingBase()
            {
            stageNumber = 2,
            shopNumber = 2,
            request = "Please bring me a paper fan, meow",
            hint = "There is a key under the fruit basket on the desk.",
            answer = "Get the step stool from the storehouse outside and use it in front of the fridge to open the high shelf.",
            clear = "I smell success, meow~",
            breadName = "Bread 2",
            breadDescription = "This is the description of Bread 2"
            }
        },
        {
            3,
            new StageSettingBase()
            {
            stageNumber = 3,
            shopNumber = 2,
            request = "Please find Mr. Mouse, meow",
            hint = "Mr. Mouse is in the park. He seems to want takoyaki.",
            answer = "The octopus is in the grass next to the toilet.",
            clear = "I'm bad at thinking, meow~",
            breadName = "Bread 3",
            breadDescription = "This is the description of Bread 3"
            }
        },
        {
            4,
            new StageSettingBase()
            {
            stageNumber = 4,
            shopNumber = 3,
            request = "Please give samples to 4 people, meow",
            hint = "The thing the cat in front of the shrine broke can be fixed with the glue on the desk in the room.",
            answer = "Give bread to 'the cat in front of the shrine', 'the old lady at the shop' and 'the cat in the trash can', and a cat will appear in front of the gate on the sea side.",
            clear = "No sneaking bites, meow~",
            breadName = "Bread 4",
            breadDescription = "This is the description of Bread 4"
            }
        },
        {
            5,
            new StageSettingBase()
            {
            stageNumber = 5,
            shopNumber = 4,
            request = "Please bring me the hammer from the storehouse, meow",
            hint = "The shop has rust remover spray. Solve the puzzle of the piggy bank in the room and buy it.",
            answer = "The answer to the puzzle is the number of flowers in front of the storehouse: 'Red: 2', 'Blue: 1', 'Yellow: 3'.",
            clear = "Even a cat can use a hammer, meow",
            breadName = "Bread 5",
            breadDescription = "This is the description of Bread 5"
            }
        },
        {
            6,
            new StageSettingBase()
            {
            stageNumber = 6,
            shopNumber = 5,
            request = "Please find the parasol, meow",
            hint = "There is a pogo stick behind the bench next to the trash can. Give it to the cat lying next to the trampoline.",
            answer = "The fence puzzle is about how high the cats jump. Set the buttons to 'Red: top', 'Blue: bottom', 'Green: middle'.",
            clear = "Can you fly with a parasol, meow?",
            breadName = "Bread 6",
            breadDescription = "This is the description of Bread 6"
            }
        },
        {
            7,
            new StageSettingBase()
            {
            stageNumber = 7,
            shopNumber = 6,
            request = "Please go and get help, meow",
            hint = "There is a strong-looking cat in the toilet, but it seems to want toilet paper. Solve the puzzle of the shelf the piggy bank is on. The talk of the cat in the trash can and the cat at the shrine, and the letter in the fruit basket in the room, are the hints.",
            answer = "Open the sink door to get the honey. Use it on the hole in the tree at the shrine. The size of the insects that gather is the answer. There are 4 sizes, so set them in the order (largest) ▲, ■, ★, ● (smallest).",
            clear = "I was a bad cat back in the day too, meow~",
            breadName = "Bread 7",
            breadDescription = "This is the description of Bread 7"
            }
        },
        {
            8,
            new StageSettingBase()
            {
            stageNumber = 8,
            shopNumber = 7,
            request = "Please buy an apron, meow",
            hint = "At the pier there is a cat looking for wine. The cat in the trash can has it, so get it and hand it over. For the puzzle of the wooden box in front of the beach fence, look at the colors of the frames.",
            answer = "From the colors of the wine bottles and the frames, the answer is '1735'. Give the cloth to the old lady at the shop.",
            clear = "I've always dreamed of a chef's hat, meow",
            breadName = "Bread 8",
            breadDescription = "This is the description of Bread 8"
            }
        },
        {
        9,
        new StageSettingBase()
            {
            stageNumber = 9,
            shopNumber = 8,
            request = "Please find the car key, meow",
            hint = "The key is in the park drain, but you can't get it right away. For the puzzle of the trash can in front of the beach fence, pay attention to what the cats say.",
            answer = "A cat says the water is shut off until 8:15 at night. Read the letters of the puzzle upside down to get 'pm'. The answer, from the left, is '5180'. Get the plastic tank and use it on the sea. Then use the plastic tank of seawater on the drain.",
            clear = "My feet can't reach the gas pedal...",
            breadName = "Bread 9",
            breadDescription = "This is the description of Bread 9"
            }
        },
        {
        10,
        new StageSettingBase()
            {
            stageNumber = 10,
            shopNumber = 9,
            request = "I want some paint, meow",
            hint = "Talk to the black cat at the pier. The 'three footsteps' of the cat in the trash can are the cat's footprints on the beach. There is a shovel on the beach, so get it and try digging.",
            answer = "Get the binoculars from the guardian dog's mouth and use them on the airship behind the takoyaki stand. The answer to the sink puzzle in the room is 'zebra'. Use the shovel under the cactus in the yard to get the key. Give it to the black cat at the pier.",
            clear = "I feel like an artist, meow",
            breadName = "Bread 10",
            breadDescription = "This is the description of Bread 10"
            }
        },
        {
        11,
        new StageSettingBase()
            {
            stageNumber = 11,
            shopNumber = 10,
            request = "Please catch a fish in the sea, meow",
            hint = "The fishing rod is in the toilet. Fish at the pier. The fishing rod can be used as many times as you like.",
            answer = "Fish twice with the fishing rod. The second time you get a rubber boot, so give it to the cat on the beach. Combine the 'legendary fishhook' with the 'fishing rod' to make the legendary fishing rod, and fish with it.",
            clear = "When it comes to fishing, I prefer diving in, meow",
            breadName = "Bread 11",
            breadDescription = "This is the description of Bread 11"
            }
        },
        {
        12,
        new StageSettingBase()
            {
            stageNumber = 12,
            shopNumber = 10,
            request = "Catch the seagull, meow!",
            hint = "Tap the seagull in front of the shop and it flies off toward the park. It hides in all sorts of places, so look for it.",
            answer = "(1) The bushes next to the toilet (2) The hole in the tree behind the bench (3) The bottom of the takoyaki stand (4) For the flock of seagulls, around the bottom right",
            clear = "Back when I walked on four legs, I could move fast, meow",
            breadName = "Bread 12",
            breadDescription = "This is the description of Bread 12"
            }
        },
        {
        13,
        new StageSettingBase()
            {
            stageNumber = 13,
            shopNumber = 11,
            request = "Please buy some spice, meow",
            hint = "In this stage you gather the ingredients for an apple pie. The recipe is stuck on the fridge in the room. Use the ingredients you gather on the bowl on top of the oven. The hint for the puzzle of the sink door is the place with the park toilet.",
            answer = "(1) 'Apple': the fruit basket in the room (2) 'Flour': the takoyaki stand (3) 'Honey': inside the sink in the room. The answer to the puzzle, from the left, is 'Blue, Yellow, Red' (4) 'Butter': get the 'conch shell' from the beach and use it at the shrine, and a cat comes out. Give it the 'milk' from the fridge.",
            clear = "With curry, I like naan better, meow",
            breadName = "Bread 13",
            breadDescription = "This is the description of Bread 13"
            }
        },
        {
        14,
        new StageSettingBase()
            {
            stageNumber = 14,
            shopNumber = 11,
            request = "I want a big pot, meow",
            hint = "Save the turtle on the beach. The hints for the shrine puzzle are in what the takoyaki stand and the cats say.",
            answer = "The answer to the shrine puzzle is 'the left cat is red', 'the middle cat is yellow', 'the right cat is black'. Use the cat repellent spray on the bad cats. The answer to the puzzle of the changing painting is 'shrimp'. Enter it in the box at the shop.",
            clear = "My tongue still can't take hot food, meow",
            breadName = "Bread 14",
            breadDescription = "This is the description of Bread 14"
            }
        },
        {
        15,
        new StageSettingBase()
            {
            stageNumber = 15,
            shopNumber = 12,
            request = "Please catch the thief, meow",
            hint = "Talk to the cat in the trash can to get a 'ladder lottery'. Talk to all sorts of cats.",
            answer = "Read the code words in the cats' talk in the order of the ladder lottery numbers to get 'KOMAINU HACHI KAI' (guardian dog, 8 times). Tap the guardian dog in front of the shrine 8 times.",
            clear = "I love the sound of 'great detective', meow",
            breadName = "Bread 15",
            breadDescription = "This is the description of Bread 15"
            }
        },
    };

    /// <summary>
    /// Story lines shown per stage. The outer key is the stage number (1 to 15), and the inner keys
    /// give the order of the lines starting at 1. The number of lines varies from two to four per
    /// stage, so readers should iterate the inner dictionary rather than assume a fixed length.
    /// There is only this one table: GetStoryData returns it without checking Initializer.language.
    /// </summary>
    public static Dictionary<int, Dictionary<int, string>> storySetting = new Dictionary<int, Dictionary<int, string>>
    {
        {
           1,
           new Dictionary<int, string>
           {
                { 1, "お店が段ボールは淋しいにゃ"},
                { 2, "机をもってきて欲しいにゃ" },
           }
        },
        {
           2,
           new Dictionary<int, string>
           {
                { 1, "ネコの鼻は敏感にゃ～"},
                { 2, "悪いんだけど、うちわを取ってきてほしいにゃ"},
                { 3, "この大役を任せれるのはキミしかいにゃい！"},
           }
        },
        {
           3,
           new Dictionary<int, string>
           {
                { 1, "ねずみくんは只のねずみじゃないにゃ～"},
                { 2, "世界の財宝を集めているトレジャーハンターさんにゃ！"},
                { 3, "いろんな事を知ってる頭のいいねずみさんにゃ～"},
           }
        },
        {
            4,
           new Dictionary<int, string>
           {
                { 1, "ねずみくんのおかげで新商品の試作品が完成したにゃ！"},
                { 2, "私はお店から離れられないから、"},
                { 3, "キミが町のネコに試食をさせてきて欲しいにゃ"},
                { 4, "まだ4つしかないけど、よろしくにゃ～"},
           }
        },
        {
            5,
           new Dictionary<int, string>
           {
                { 1, "ボロボロで困ったにゃ～"},
                { 2, "物置からトンカチを取ってきて欲しいにゃ～"},
           }
        },
        {
            6,
           new Dictionary<int, string>
           {
                { 1, "この辺は海が近いから風が強いんだにゃ〜"},
                { 2, "リヤカーはタダだけど、パラソルは買ったんだにゃ！"},
                { 3, "どこまで飛んだか心配だにゃ"},
           }
        },
        {
            7,
           new Dictionary<int, string>
           {
                { 1, "猫の縄張り争いは激しいにゃ！"},
                { 2, "危険だからキミは手をだしたらダメにゃ！"},
                { 3, "猫の爪は鉄だって切り裂くにゃ！"},
                { 4, "茶色くて大きい猫がこの辺を仕切ってるから探してきてにゃ！"},
           }
        },
        {
            8,
           new Dictionary<int, string>
           {
                { 1, "茶色い猫はこの辺を仕切ってるボスさんにゃ！"},
                { 2, "仲間も増えたし、お揃いの制服が欲しくなってきたにゃ～"},
                { 3, "お買い物を頼んでいいかにゃ？"},
           }
        },
        {
            9,
           new Dictionary<int, string>
           {
                { 1, "こんにゃこともあろうかと…"},
                { 2, "半年前に普通自動車ネコ免許をとったんだにゃ！"},
                { 3, "早く鍵を見つけてきて欲しいにゃ〜"},
           }
        },
        {
            10,
           new Dictionary<int, string>
           {
                { 1, "ペンキは怖いにゃ・・・"},
                { 2, "白ネコなんで取り扱いには注意にゃ！"},
           }
        },
        {
            11,
           new Dictionary<int, string>
           {
                { 1, "シンプルイズベストにゃ！"},
                { 2, "素材の味を楽しむって言うじゃにゃい？"},
                { 3, "ってわけで、魚が欲しいにゃ！"},
           }
        },
        {
            12,
           new Dictionary<int, string>
           {
                { 1, "あれは有名な悪戯カモメにゃ！"},
                { 2, "気に入ったものなら、すぐお持ち帰りする癖があるにゃ～"},
                { 3, "わたしも連れ去られそうになった事が何度も・・・"},
                { 4, "とにかく捕まえてにゃ！"},
           }
        },
        {
            13,
           new Dictionary<int, string>
           {
                { 1, "カモメさんにも仲間になってもらったにゃ！"},
                { 2, "海軍のカレーは秘密の特製スパイスを調合しているらしいにゃ！"},
                { 3, "スパイスを売ってもらえにゃいかな？"},
                { 4, "聞いてきて欲しいにゃ～"},
           }
        },
        {
            14,
           new Dictionary<int, string>
           {
                { 1, "カレーだけでもすご〜〜く美味しいにゃ！"},
                { 2, "うっかりカレーの鍋にヨダレが入りそうになったにゃ〜"},
                { 3, "でもやっぱりカレーパンは揚げたてが最高なんだにゃ！"},
                { 4, "カレーパンを揚げる鍋を探してきて欲しいにゃ！"},
           }
        },
        {
            15,
           new Dictionary<int, string>
           {
                { 1, "大変だにゃ！！泥棒がはいったにゃ！"},
                { 2, "あのスパイスが無いとカレーパンが作れないにゃ〜！！"},
                { 3, "泥棒をさがしてきて欲しいにゃ！"},
                { 4, "頼みの綱はキミだけにゃ！マジで頼むにゃ〜！"},
           }
        },
    };

    /// <summary>
    /// Returns the entry for stage _stage from the table that matches the current language. An
    /// unknown stage number such as 0 or 16 throws KeyNotFoundException from the dictionary
    /// indexer, because there is no ContainsKey check.
    /// </summary>
    public StageSettingBase GetStageData(int _stage)
    {
        // A fresh object is filled field by field instead of handing out the table's own entry.
        // Assigning to the returned object's fields therefore leaves the static table unchanged.
        StageSettingBase stageData = new StageSettingBase();

        // The comparison is an exact, case-sensitive string match. Any other value, null included,
        // falls through to the English table.
        if (Initializer.language == "Japanese")
        {
            // Each field is read from the Japanese table with its own indexer lookup. A missing
            // _stage key throws on this first lookup, before any other field is set.
            stageData.stageNumber = stageSetting[_stage].stageNumber;
            stageData.shopNumber = stageSetting[_stage].shopNumber;
            stageData.request = stageSetting[_stage].request;
            stageData.hint = stageSetting[_stage].hint;
            stageData.answer = stageSetting[_stage].answer;
            stageData.clear = stageSetting[_stage].clear;
            stageData.breadName = stageSetting[_stage].breadName;
            stageData.breadDescription = stageSetting[_stage].breadDescription;
        }
        else
        {
            // English branch. It copies the same eight fields in the same order, so both languages
            // return an object with the same shape.
            stageData.stageNumber = stageSetting_Overseas[_stage].stageNumber;
            stageData.shopNumber = stageSetting_Overseas[_stage].shopNumber;
            stageData.request = stageSetting_Overseas[_stage].request;
            stageData.hint = stageSetting_Overseas[_stage].hint;
            stageData.answer = stageSetting_Overseas[_stage].answer;
            stageData.clear = stageSetting_Overseas[_stage].clear;
            stageData.breadName = stageSetting_Overseas[_stage].breadName;
            stageData.breadDescription = stageSetting_Overseas[_stage].breadDescription;
        }
        // Every field copied above is either an int or an immutable string. The returned object
        // shares no changeable state with the table's fields.
        return stageData;
    }

    /// <summary>
    /// Builds one page of the stage list for the stage-select screen. page is 1-based, and the
    /// result is keyed by stage number. Pages past the end come back empty. The last page holds
    /// only the stages that remain. Page 0 or a negative page throws: the first key tried is then 0
    /// or less, which no table contains.
    /// </summary>
    public Dictionary<int, StageSettingBase> GetStageDataList(int page)
    {
        // Stage number of the first entry on the page. For example, if maxList were 6, page 3
        // gives 6 × 2 + 1 = 13, and page 1 always gives 1.
        int firstNum = (StageSelectManager.maxList * (page - 1)) + 1;

        // The current language's table is first copied into a local dictionary, so the loop below
        // can index one table without repeating the language check.
        Dictionary<int, StageSettingBase> originalNameList = new Dictionary<int, StageSettingBase>();
        // Same exact "Japanese" comparison as in GetStageData. The two methods always pick the
        // same table for a given language setting.
        if (Initializer.language == "Japanese")
        {
            foreach (var pair in StageSetting.stageSetting)
            {
                // Only the dictionary is new; the values are the same values held in the static
                // table.
                originalNameList[pair.Key] = pair.Value;
            }
        }
        else
        {
            foreach (var pair in StageSetting.stageSetting_Overseas)
            {
                originalNameList[pair.Key] = pair.Value;
            }
        }
        Dictionary<int, StageSettingBase> nameList = new Dictionary<int, StageSettingBase>();
        // Visits at most maxList consecutive stage numbers, from firstNum to firstNum + maxList −
        // 1. If maxList were 0, the range would be empty and the page would contain nothing.
        for(int i = firstNum;i <= firstNum + (StageSelectManager.maxList - 1);i++)
        {
            // Stops at the last stage, treating Count as the highest key. This matches the tables
            // only because their keys run 1..Count without gaps. With maxList 6 and page 3, i runs
            // 13, 14, 15 and breaks at 16, so the page holds three stages.
            if (i > originalNameList.Count) break;
            // Keys in the result keep their stage numbers rather than restarting at 1, so callers
            // index a page with the stage numbers it covers.
            nameList[i] = originalNameList[i];
        }

        return nameList;
    }

    /// <summary>
    /// Number of stage-select pages: the count of stages divided by StageSelectManager.maxList,
    /// rounded up. With 15 stages, a maxList of 5 gives exactly 3, while a maxList of 6 gives 15 /
    /// 6 = 2 plus 1 for the partial page, also 3. A maxList of 0 makes the % operation throw
    /// DivideByZeroException.
    /// </summary>
    public static int GetMaxPage()
    {
        int answer;

        // Counts the Japanese table regardless of the current language. This relies on the English
        // table having the same number of stages.
        int count = stageSetting.Count;

        // With no remainder the stages fill whole pages, so the integer quotient is already the
        // page count.
        if ((count % StageSelectManager.maxList) == 0)
        {
            answer = count / StageSelectManager.maxList;
        }
        else
        {
            // Any remainder means a last, partly filled page, which integer division drops, so one
            // page is added back.
            answer = (count / StageSelectManager.maxList) + 1;
        }

        return answer;
    }

    /// <summary>
    /// Returns the ordered story lines for a stage, keyed from 1. The inner dictionary is returned
    /// as stored, not copied. Adding, removing or changing lines through the result alters the
    /// shared static table for every later caller. An unknown stage number throws
    /// KeyNotFoundException.
    /// </summary>
    public Dictionary<int, string> GetStoryData(int _stageNumber)
    {
        return storySetting[_stageNumber];
    }
}

/*
 * Supplies the line of text shown when the player taps something, looked up by a string key in one
 * of two tables: one written in Japanese and one in English. Each entry carries a room number, the
 * text, a sound-effect name and a flag marking that another line follows. GetTapTextData picks the
 * table from the global Initializer.language value on each call. It then copies the entry's fields
 * into a new TapTextSettingBase and stamps the requested key on it as the id. Field initializers
 * build both tables once, when the component instance is created, and every later lookup on that
 * instance shares them.
 */
using System.Collections.Generic;
using UnityEngine;


//--------------------------------------------------------------
/// <summary>
/// タップテキスト設定クラス
/// </summary>
//--------------------------------------------------------------
public class TapTextSetting : MonoBehaviour
{
    /// <summary>
    /// Japanese table, used only when Initializer.language is exactly "Japanese". The initializer
    /// calls Add for each pair, so a repeated key throws ArgumentException while the component is
    /// being created. Keys are matched case-sensitively, so "BuchiCat_common" must be requested
    /// with its lowercase ending even though neighbouring keys end in "_Common". Entries are
    /// grouped in sections by roomNumber, from 0 for the first two entries up to 12. No entry sets
    /// id, because GetTapTextData fills it from the key. Each entry sets se explicitly, using
    /// string.Empty rather than null where there is no sound.
    /// </summary>
    public Dictionary<string, TapTextSettingBase> tapTextSetting = new Dictionary<string, TapTextSettingBase>() 
    {
        //--------------------ここからメタ-------------------------------//
        { "QuestClear"        , new TapTextSettingBase(){ roomNumber = 0, text = "正解にゃ", se = "answer" } },
        { "QuestFailure"      ,  new TapTextSettingBase(){ roomNumber = 0, text = "ハズレにゃ", se = "hazure" } },

        //---------------------ここからネコ部屋------------------------------//
        { "Bank"           ,  new TapTextSettingBase(){ roomNumber = 1, text = "ブタの貯金箱だ", se = string.Empty } },
        { "Door_ST1"         ,  new TapTextSettingBase(){ roomNumber = 1, text = "今は外に用事はない", se = string.Empty } },
        { "KeyGet_R1"         ,  new TapTextSettingBase(){ roomNumber = 1, text = "カギを手に入れた！" , se = "item_get"} },
        { "GlueGet"         ,  new TapTextSettingBase(){ roomNumber = 1, text = "ボンドを手に入れた！" , se = "item_get"} },
        { "CoinGet"        ,  new TapTextSettingBase(){ roomNumber = 1, text = "500円手に入れた！" , se = "item_get"} },
        { "ToiletPaper"       ,  new TapTextSettingBase(){ roomNumber = 1, text = "トイレットペーパーだ", se = string.Empty } },
        { "ToiletPaperGet"        ,  new TapTextSettingBase(){ roomNumber = 1, text = "トイレットペーパーを手に入れた！" , se = "item_get"} },
        { "AppleGet"            ,  new TapTextSettingBase(){ roomNumber = 1, text = "りんごを手に入れた！" , se = "item_get"} },

        //-----------------------------ここからキッチン--------------------------//
        { "ShelfTop"          ,  new TapTextSettingBase(){ roomNumber = 2, text = "高くて手が届かない", se = string.Empty } },
        { "HoneyGet"         ,  new TapTextSettingBase(){ roomNumber = 2, text = "ハチミツを手に入れた！" , se = "item_get"} },
        { "MilkGet"        ,  new TapTextSettingBase(){ roomNumber = 2, text = "牛乳を手に入れた！" , se = "item_get"} },
        { "AppleUse"         ,  new TapTextSettingBase(){ roomNumber = 2, text = "ボールにリンゴを入れた" , se = "pyoko"} },
        { "HoneyUse"      ,  new TapTextSettingBase(){ roomNumber = 2, text = "ボールにハチミツを入れた" , se = "pyoko"} },
        { "FlourUse"     ,  new TapTextSettingBase(){ roomNumber = 2, text = "ボールに小麦粉を入れた" , se = "pyoko"} },
        { "ButterUse"         ,  new TapTextSettingBase(){ roomNumber = 2, text = "ボールにバターを入れた" , se = "pyoko"} },
        { "ApplePieGet"       ,  new TapTextSettingBase(){ roomNumber = 2, text = "アップルパイを手に入れた！" , se = "fanfare"} },

        //--------------------------ここから倉庫-------------------------//
        { "Flower"      ,  new TapTextSettingBase(){ roomNumber = 3, text = "綺麗なチューリップが咲いている", se = string.Empty } },
        { "WarehouseKeyUseBefore"      ,  new TapTextSettingBase(){ roomNumber = 3, text = "カギがかかっている", se = string.Empty } },
        { "WarehouseKeyUse"      ,  new TapTextSettingBase(){ roomNumber = 3, text = "カギが開いた" , se = "key_open"} },
        { "StepGet"      ,  new TapTextSettingBase(){ roomNumber = 3, text = "踏み台を手に入れた！", se = "item_get" } },
        { "WarehouseSplayUseBefore",  new TapTextSettingBase(){ roomNumber = 3, text = "扉が錆びていて動かない", se = string.Empty } },
        { "WarehouseSplayUse",  new TapTextSettingBase(){ roomNumber = 3, text = "扉が動くようになった", se = "spray" } },
        { "KeyGet_R3"         ,  new TapTextSettingBase(){ roomNumber = 3, text = "カギを手に入れた！" , se = "item_get"} },


        //------------------ここから通り------------------------//
        { "BuchiCat_common"        ,  new TapTextSettingBase(){ roomNumber = 4, text = "いい天気だにゃ～", se = string.Empty } },
        { "BuchiCat_BreadUse"         ,  new TapTextSettingBase(){ roomNumber = 4, text = "おいしそうにゃ！でも今はダイエット中にゃのだ～", se = string.Empty } },
        { "BuchiCat_ST6"       ,  new TapTextSettingBase(){ roomNumber = 4, text = "さっき大きなパラソルが海の方に飛んでいくのを見たにゃ～", se = string.Empty } },
        { "BuchiCat_ST12"        ,  new TapTextSettingBase(){ roomNumber = 4, text = "なんだか今日はカモメが騒がしいにゃ～", se = string.Empty } },
        { "BuchiCat_ST13"        ,  new TapTextSettingBase(){ roomNumber = 4, text = "公園のお社の前でほら貝を吹くとネコ仙人様が現れるらしいにゃ～", se = string.Empty } },
        { "BuchiCat_ST14"        ,  new TapTextSettingBase(){ roomNumber = 4, text = "ソース味って本当に美味しいにゃ～ボクなんにでもソースかけちゃうにゃ", se = string.Empty } },
        { "BuchiCat_ST15"        ,  new TapTextSettingBase(){ roomNumber = 4, text = "さっき「イヌ」に追いかけられてた人相の悪い黒ネコたちをみたにゃ", se = string.Empty, continuation = true } },
        { "BuchiCat_ST15_Continuation1"        ,  new TapTextSettingBase(){ roomNumber = 4, text = "あんな見た目なのに意外と情けないにゃ？", se = string.Empty } },

        //--------------------ここからパン屋--------------------------//
        { "GrandmotherCat_Common"        ,  new TapTextSettingBase(){ roomNumber = 5, text = "いらっしゃいませ、ゆっくり見ていってちょうだいね", se = string.Empty } },
        { "GrandmotherCat_BreadUse"         ,  new TapTextSettingBase(){ roomNumber = 5, text = "あら、頂けるの？ありがとうねえ", se = string.Empty } },
        { "GrandmotherCat_BreadUseAfter"       ,  new TapTextSettingBase(){ roomNumber = 5, text = "とっても美味しかったわ！今度買いにいくわね", se = "Katudon" } },
        { "SplayGetBefore_R5"        ,  new TapTextSettingBase(){ roomNumber = 5, text = "そのサビ取りスプレーは一本500円よ、とてもよく効くわよ", se = string.Empty } },
        { "GrandmotherCat_CoinUse"        ,  new TapTextSettingBase(){ roomNumber = 5, text = "はいちょうど頂きます、ありがとうねえ", se = string.Empty } },
        { "SplayGet_R5"        ,  new TapTextSettingBase(){ roomNumber = 5, text = "サビ取りスプレーを手に入れた！" , se = "item_get"} },
        { "GrandmotherCat_ST8"        ,  new TapTextSettingBase(){ roomNumber = 5, text = "エプロンは売ってないわねえ、でも布を持って来てくれたら私が作ってあげるわ", se = string.Empty } },
        { "GrandmotherCat_ST9"        ,  new TapTextSettingBase(){ roomNumber = 5, text = "キーには水に浮くキーホルダーをつけてあるのよ、どこに落としちゃったのかしら", se = string.Empty } },
        { "GrandmotherCat_ST14"        ,  new TapTextSettingBase(){ roomNumber = 5, text = "その箱開かなくて困っているのよ、開けられたら中身は差し上げるわ", se = string.Empty } },
        { "MedicineGet"        ,  new TapTextSettingBase(){ roomNumber = 5, text = "薬を手に入れた！" , se = "item_get"} },

        //----------------------------ここから商店街--------------------//
        { "Clerk_Common"        ,  new TapTextSettingBase(){ roomNumber = 6, text = "にゃっしゃい！焼きたてだよ！", se = string.Empty } },
        { "Clerk_ST3"        ,  new TapTextSettingBase(){ roomNumber = 6, text = "大変だ！タコが逃げちまった！すまねえがあんた捕まえてきてくれにゃいかい？", se = string.Empty } },
        { "OctopusUse"        ,  new TapTextSettingBase(){ roomNumber = 6, text = "おお！ありがとうよ！これで最高のたこ焼がつくれるぜ！", se = string.Empty } },
        { "TakoyakiGet"        ,  new TapTextSettingBase(){ roomNumber = 6, text = "たこ焼きを手に入れた！" , se = "item_get"} },
        { "Clerk_ST4"        ,  new TapTextSettingBase(){ roomNumber = 6, text = "オレは甘い物苦手なんだよ、たこ焼きパン作ったら食わせてくれにゃ！", se = string.Empty } },
        { "HoppingUseBefor"        ,  new TapTextSettingBase(){ roomNumber = 6, text = "飛べないネコはただのネコにゃ～…", se = string.Empty } },
        { "HoppingUse"        ,  new TapTextSettingBase(){ roomNumber = 6, text = "ありがとにゃ！これさえあれば僕も飛べるネコにゃ！", se = string.Empty } },
        { "Airship"        ,  new TapTextSettingBase(){ roomNumber = 6, text = "飛行船が飛んでいる", se = string.Empty } },
        { "Clerk_ST12"        ,  new TapTextSettingBase(){ roomNumber = 6, text = "あのカモメいつの間に…！？", se = string.Empty } },
        { "FlourGet"        ,  new TapTextSettingBase(){ roomNumber = 6, text = "小麦粉を分けてほしい？いいとも！ほらよ！", se = string.Empty, continuation = true } },
        { "FlourGet_Continuation1"        ,  new TapTextSettingBase(){ roomNumber = 6, text = "小麦粉を手に入れた！", se = "item_get" } },
        

        //------------------ここからイタリアン------------------------//
        { "SyamuCat_Common"        ,  new TapTextSettingBase(){ roomNumber = 7, text = "オレのまどろみを邪魔するものは許さにゃい…", se = string.Empty } },
        { "CyatoraCat_Common"        ,  new TapTextSettingBase(){ roomNumber = 7, text = "暗くて狭い場所って落ち着くにゃ～", se = string.Empty } },
        { "Mouse"        ,  new TapTextSettingBase(){ roomNumber = 7, text = "ねずみくんはたこ焼きを所望しているようだ", se = string.Empty } },
        { "SyamuCat_BreadUse"        ,  new TapTextSettingBase(){ roomNumber = 7, text = "フッ…このオレにクリームパン？、他をあたりにゃ", se = string.Empty } },
        { "CyatoraCat_BreadUse"        ,  new TapTextSettingBase(){ roomNumber = 7, text = "えっ貰っていいのかにゃ！？にゃった～", se = string.Empty } },
        { "CyatoraCat_BreadUseAfter"        ,  new TapTextSettingBase(){ roomNumber = 7, text = "とてもおいしかったにゃ～ありがとにゃ！" , se = "Katudon"} },
        { "HoppingGet"        ,  new TapTextSettingBase(){ roomNumber = 7, text = "ホッピングを手入れた！" , se = "item_get"} },
        { "CyatoraCat_ST7"        ,  new TapTextSettingBase(){ roomNumber = 7, text = "秘密の耳寄り情報教えてあげるにゃ、木の穴は昆虫達の人気スポットなんだにゃ", se = string.Empty } },
        { "WineGet"        ,  new TapTextSettingBase(){ roomNumber = 7, text = "ワインを拾っちゃったからあげるにゃ～みんなには内緒にゃ～", se = string.Empty , continuation = true} },
        { "WineGet_Continuation1"        ,  new TapTextSettingBase(){ roomNumber = 7, text = "ワインを手に入れた！", se = "item_get" } },
        { "CyatoraCat_ST10"        ,  new TapTextSettingBase(){ roomNumber = 7, text = "私の拾った物？欲しけりゃあげるにゃ、", se = string.Empty, continuation = true } },
        { "CyatoraCat_ST10_Continuation1"        ,  new TapTextSettingBase(){ roomNumber = 7, text = "探せ！暗号の先にそれはあるにゃ", se = string.Empty, continuation = true } },
        { "CyatoraCat_ST10_Continuation2"        ,  new TapTextSettingBase(){ roomNumber = 7, text = "ヒントは足あと3歩にゃ", se = string.Empty } },
        { "CyatoraCat_ST11"        ,  new TapTextSettingBase(){ roomNumber = 7, text = "さっきトイレに入ったら釣り竿があったにゃ～内緒の話にゃ！", se = string.Empty } },
        { "SyamuCat_ST12"        ,  new TapTextSettingBase(){ roomNumber = 7, text = "ドタバタやかましいにゃ…", se = string.Empty } },
        { "CyatoraCat_ST12"        ,  new TapTextSettingBase(){ roomNumber = 7, text = "すごいにゃ～まるで忍者だにゃ～", se = string.Empty } },
        { "CyatoraCat_ST14"        ,  new TapTextSettingBase(){ roomNumber = 7, text = "危険なものを拾ってしまったにゃ…神社に封印したにゃ～みんなには内緒にゃ～", se = string.Empty } },
        { "SyamuCat_ST14"        ,  new TapTextSettingBase(){ roomNumber = 7, text = "…しょうゆは日本の心だよにゃ", se = string.Empty } },
        { "AmidaGet"        ,  new TapTextSettingBase(){ roomNumber = 7, text = "捜査の基本は聞き込みにゃ～みんなの話をよくきくのにゃ！", se = string.Empty, continuation = true } },
        { "AmidaGet_Continuation1"        ,  new TapTextSettingBase(){ roomNumber = 7, text = "あみだくじを手に入れた！", se = "item_get" } },
        { "AmidaGetAfter"        ,  new TapTextSettingBase(){ roomNumber = 7, text = "捜査の基本は聞き込みにゃ～みんなの話をよくきくのにゃ！", se = string.Empty } },

        //------------------ここから公園------------------------//
        { "TreeHole"        ,  new TapTextSettingBase(){ roomNumber = 8, text = "意外と大きな穴だ", se = string.Empty } },
        { "Temple"        ,  new TapTextSettingBase(){ roomNumber = 8, text = "小さなお社がある", se = string.Empty } },
        { "BlackCat_Common"        ,  new TapTextSettingBase(){ roomNumber = 8, text = "ここは町一番のパワースポットにゃ～", se = string.Empty } },
        { "TaimaGet"        ,  new TapTextSettingBase(){ roomNumber = 8, text = "ネコが壊したものを手の入れた！", se = "item_get"  } },
        { "TaimaUseBefore"        ,  new TapTextSettingBase(){ roomNumber = 8, text = "うう…どうしよう…神様の道具壊しちゃったにゃ～祟られるにゃ～", se = string.Empty } },
        { "TaimaUseBeforeUseBread"        ,  new TapTextSettingBase(){ roomNumber = 8, text = "それどころじゃないにゃ！", se = string.Empty } },
        { "TaimaUse"        ,  new TapTextSettingBase(){ roomNumber = 8, text = "あっありがとうにゃ～！これで神様も許してくれるにゃ！", se = string.Empty } },
        { "TaimaUseAfter"        ,  new TapTextSettingBase(){ roomNumber = 8, text = "ほっとしたら何だかおなかすいたにゃ！", se = string.Empty } },
        { "TaimaUseAfterUseBread"        ,  new TapTextSettingBase(){ roomNumber = 8, text = "ありがとにゃ～！クリームの甘さが体にしみわたるにゃ～", se = string.Empty } },
        { "UseBreadAfter"        ,  new TapTextSettingBase(){ roomNumber = 8, text = "生きているってすばらしいにゃ～" , se = "Katudon"} },
        { "TaimaSynthesis"        ,  new TapTextSettingBase(){ roomNumber = 8, text = "神社のものを手に入れた！", se = "item_get" } },
        { "HoneyUse_R8"        ,  new TapTextSettingBase(){ roomNumber = 8, text = "穴にハチミツを流し込んだ", se = string.Empty } },
        { "BlackCat_ST7"        ,  new TapTextSettingBase(){ roomNumber = 8, text = "この辺りはたまに甘～い匂いがするんだにゃ、パワースポットだからかにゃ？", se = string.Empty } },
        { "BlackCat_ST9"        ,  new TapTextSettingBase(){ roomNumber = 8, text = "今日は断水で水が出ないにゃ～、夜8時15分まで直らないにゃ～", se = string.Empty } },
        { "BinocularsGet"        ,  new TapTextSettingBase(){ roomNumber = 8, text = "双眼鏡を手に入れた！", se = "item_get" } },
        { "BlackCat_ST11Before"        ,  new TapTextSettingBase(){ roomNumber = 8, text = "どっどうしよう～シロネコ君に借りた釣り竿失くしちゃったにゃ～", se = string.Empty } },
        { "BlackCat_ST11After"        ,  new TapTextSettingBase(){ roomNumber = 8, text = "見つかってよかったにゃ～！", se = string.Empty } },
        { "GodCat"        ,  new TapTextSettingBase(){ roomNumber = 8, text = "ネコ仙人が現れた！", se = string.Empty } },
        { "MilkUseBefore"        ,  new TapTextSettingBase(){ roomNumber = 8, text = "ワシは最近バター作りに凝っているのだにゃ、牛乳を見つけたら持ってきにゃさい", se = string.Empty } },
        { "MilkUse"        ,  new TapTextSettingBase(){ roomNumber = 8, text = "ネコ仙人に牛乳を渡した", se = string.Empty } },
        { "ButterGetAfter"        ,  new TapTextSettingBase(){ roomNumber = 8, text = "疲れたにゃ～", se = string.Empty } },
        { "ButterGet"        ,  new TapTextSettingBase(){ roomNumber = 8, text = "バターを手に入れた！" , se = "item_get"} },
        { "BlackCat_ST14"        ,  new TapTextSettingBase(){ roomNumber = 8, text = "テリタマ味って美味しすぎて危険にゃ、いくらでも食べれちゃうにゃ", se = string.Empty } },
        { "SprayGet_R8"        ,  new TapTextSettingBase(){ roomNumber = 8, text = "ネコよけスプレーを手に入れた！" , se = "item_get"} },

        //------------------ここから新湯------------------------//
        { "OctopusGet"        ,  new TapTextSettingBase(){ roomNumber = 9, text = "タコをつかまえた！" , se = "fanfare"} },
        { "BossCat_R9"       ,  new TapTextSettingBase(){ roomNumber = 9, text = "トイレットペーパーを所望してるようだ", se = string.Empty } },
        { "ToiletPaperUse"        ,  new TapTextSettingBase(){ roomNumber = 9, text = "トイレットペーパーを渡した", se = string.Empty } },
        { "Faucet"       ,  new TapTextSettingBase(){ roomNumber = 9, text = "水が出ない", se = string.Empty } },
        { "Drain"        ,  new TapTextSettingBase(){ roomNumber = 9, text = "奥で何かが光っている", se = string.Empty } },
        { "WaterUse"        ,  new TapTextSettingBase(){ roomNumber = 9, text = "海水を流し込んだ", se = "sink" } },
        { "FishingRodGet"        ,  new TapTextSettingBase(){ roomNumber = 9, text = "釣りざおを手に入れた！", se = "item_get" } },
        { "BlackCat"       ,  new TapTextSettingBase(){ roomNumber = 9, text = "さっき変な黒いネコたちがはちの巣を荒らして行ったにゃ！", se = string.Empty, continuation = true } },
        { "BlackCat_Continuation1"        ,  new TapTextSettingBase(){ roomNumber = 9, text = "おかげで「ハチ」に襲われそうになったにゃ…！！怖いにゃ～！", se = string.Empty } },

        //-----------ここからカモメ橋------------------//
        { "Gate"       ,  new TapTextSettingBase(){ roomNumber = 10, text = "カギがかかっている", se = string.Empty } },
        { "Seagull"        ,  new TapTextSettingBase(){ roomNumber = 10, text = "嫌な予感がする、やめておこう", se = string.Empty } },
        { "BossCat_R10"       ,  new TapTextSettingBase(){ roomNumber = 10, text = "大きくて強そうなネコだ", se = string.Empty } },
        { "BosCat_BreadUse"        ,  new TapTextSettingBase(){ roomNumber = 10, text = "試食パンを渡した", se = string.Empty } },
        { "ClothGet"       ,  new TapTextSettingBase(){ roomNumber = 10, text = "布を手に入れた！", se = "item_get" } },
        { "TankGet"        ,  new TapTextSettingBase(){ roomNumber = 10, text = "ポリタンクを手に入れた！", se = "item_get" } },

        //--------------ここからボロ海---------------//
        { "BootsCat_Common"       ,  new TapTextSettingBase(){ roomNumber = 11, text = "広い海と青い空…心が洗われますね", se = string.Empty } },
        { "TankUse"       ,  new TapTextSettingBase(){ roomNumber = 11, text = "ポリタンクで海水を汲んだ", se = string.Empty } },
        { "WaterGet"        ,  new TapTextSettingBase(){ roomNumber = 11, text = "海水の入ったポリタンクを手に入れた！", se = "item_get" } },
        { "BootsCat_ST10"        ,  new TapTextSettingBase(){ roomNumber = 11, text = "いつも公園のバケツに入っているネコ氏が何か拾ったようですよ", se = string.Empty } },
        { "ScoopGet"        ,  new TapTextSettingBase(){ roomNumber = 11, text = "スコップを手に入れた！", se = "item_get" } },
        { "BootsUseBefore"        ,  new TapTextSettingBase(){ roomNumber = 11, text = "カニを追いかけていたら、いたずらな波に長靴をさらわれてしまいました…", se = string.Empty } },
        { "BootsUse"        ,  new TapTextSettingBase(){ roomNumber = 11, text = "おお…！ありがとうございます！お礼にこれをどうぞ", se = string.Empty } },
        { "FishingHookGet"        ,  new TapTextSettingBase(){ roomNumber = 11, text = "伝説の釣り針を手に入れた！", se = "item_get" } },
        { "FishingRodSynthesis"        ,  new TapTextSettingBase(){ roomNumber = 11, text = "伝説の釣りざおを手に入れた！", se = "fanfare" } },
        { "BootsCat_ST13"        ,  new TapTextSettingBase(){ roomNumber = 11, text = "巷で噂の海軍カレー、私も食べてみたいですね", se = string.Empty } },
        { "ShellfichGet"        ,  new TapTextSettingBase(){ roomNumber = 11, text = "ほら貝を手に入れた！" , se = "item_get"} },
        { "SprayUseBefore_R11"        ,  new TapTextSettingBase(){ roomNumber = 11, text = "悪ネコたちが亀をいじめている", se = string.Empty } },
        { "SprayUse_R11"        ,  new TapTextSettingBase(){ roomNumber = 11, text = "ネコよけスプレーを散布した", se = "spray" } },
        { "TurtleSprayUseBefore"        ,  new TapTextSettingBase(){ roomNumber = 11, text = "だっ誰か助けてカメ～", se = string.Empty } },
        { "TurtleSprayUseAfter"        ,  new TapTextSettingBase(){ roomNumber = 11, text = "鍋が甲羅にフィットして外れないカメ～、これじゃ海に帰れないカメ～", se = string.Empty } },
        { "MedicineUse"        ,  new TapTextSettingBase(){ roomNumber = 11, text = "カメに薬を使った", se = "holy" } },
        { "MedicineUseAfter"        ,  new TapTextSettingBase(){ roomNumber = 11, text = "ありがとうカメ～、今度竜宮城に招待するカメ～", se = string.Empty } },
        { "BootsCat_ST15"        ,  new TapTextSettingBase(){ roomNumber = 11, text = "潮干狩りをしていたら珍しい「カイ」を拾ったのですが…", se = string.Empty, continuation = true } },
        { "BootsCat_ST15_Continuation1"        ,  new TapTextSettingBase(){ roomNumber = 11, text = "サングラスをかけたネコたちに奪われてしまいました！許しませんよ！", se = string.Empty } },

        //-----------------ここから空き地の岸壁-------------------------//
        { "WineUseBefore"       ,  new TapTextSettingBase(){ roomNumber = 12, text = "あと１本で私のワインコレクションが揃うのですが…", se = string.Empty } },
        { "WineUse"       ,  new TapTextSettingBase(){ roomNumber = 12, text = "おお！これこそ私の求めていた逸品…！ありがとうございます！", se = string.Empty } },
        { "WineUseAfter"        ,  new TapTextSettingBase(){ roomNumber = 12, text = "私のワインコレクション、とくとご覧あれ…！", se = string.Empty } },
        { "WoodBox_ST8"        ,  new TapTextSettingBase(){ roomNumber = 12, text = "中にはワインが入っているらしい", se = string.Empty } },
        { "KuroCat_ST10"        ,  new TapTextSettingBase(){ roomNumber = 12, text = "ペンキの箱の鍵をなくしちゃって開けられないんだにゃ、一緒に探してくれにゃい？", se = string.Empty } },
        { "WoodBox_ST10"        ,  new TapTextSettingBase(){ roomNumber = 12, text = "中にはペンキが入っているらしい", se = string.Empty } },
        { "TankUse_R12"        ,  new TapTextSettingBase(){ roomNumber = 12, text = "手が届かない", se = string.Empty } },
        { "CanGet"        ,  new TapTextSettingBase(){ roomNumber = 12, text = "空き缶が釣れた！" , se = "item_get"} },
        { "BootsGet"        ,  new TapTextSettingBase(){ roomNumber = 12, text = "長靴が釣れた！" , se = "item_get"} },
        { "NonFish"        ,  new TapTextSettingBase(){ roomNumber = 12, text = "何も釣れない…" , se = "stupid"} },
        { "PeryCat_ST13"        ,  new TapTextSettingBase(){ roomNumber = 12, text = "本日分の海軍カレーは完売ですニャ、えっ秘伝のカレースパイスを分けてほしい？", se = string.Empty, continuation = true } },
        { "PeryCat_ST13_Continuation1"        ,  new TapTextSettingBase(){ roomNumber = 12, text = "申し訳ないがそう簡単にお分けするわけにはいかないですニャ", se = string.Empty, continuation = true } },
        { "PeryCat_ST13_Continuation2"        ,  new TapTextSettingBase(){ roomNumber = 12, text = "私の大好物のアップルパイと交換だったら考えなくもないですがニャ", se = string.Empty } },
        { "PeryCat_ST13_Second"        ,  new TapTextSettingBase(){ roomNumber = 12, text = "最高のアップルパイをお持ち頂けたら秘伝のスパイスをお分けしますニャ", se = string.Empty } },
        { "PeryCat_ST14Before"        ,  new TapTextSettingBase(){ roomNumber = 12, text = "世界の珍しい品々が並ぶステキな露店を準備中ですニャ、後ほどおこし下さいニャ", se = string.Empty } },
        { "PeryCat_ST14After"        ,  new TapTextSettingBase(){ roomNumber = 12, text = "ゆっくりごらんくださいニャ", se = string.Empty } },
        { "SignBoard"        ,  new TapTextSettingBase(){ roomNumber = 12, text = "今はまだ準備中らしい", se = string.Empty } },
        { "KuroCat_ST15"        ,  new TapTextSettingBase(){ roomNumber = 12, text = "「コマ」で遊んでいたら悪ネコたちが来て、壊されたにゃ！許せないにゃ～！", se = string.Empty } },
    };


    /// <summary>
    /// English table, used for every language value other than "Japanese". It follows the Japanese
    /// table's sections and order with translated text. A key that exists in one table but not the
    /// other would make GetTapTextData throw KeyNotFoundException only for players of the other
    /// language. A conversation longer than one line is stored as separate entries. An entry with
    /// continuation = true sits next to one whose key adds "_Continuation1", and so on. The last
    /// entry keeps the flag false. Example: CyatoraCat_ST10 is true, CyatoraCat_ST10_Continuation1
    /// is true and CyatoraCat_ST10_Continuation2 is false, giving three lines.
    /// </summary>
    public Dictionary<string, TapTextSettingBase> tapTextSetting_Overseas = new Dictionary<string, TapTextSettingBase>()
    {
        //--------------------ここからメタ-------------------------------//
        { "QuestClear"        , new TapTextSettingBase(){ roomNumber = 0, text = "Correct, meow", se = "answer" } },
        { "QuestFailure"      ,  new TapTextSettingBase(){ roomNumber = 0, text = "Wrong, meow", se = "hazure" } },

        //---------------------ここからネコ部屋------------------------------//
        { "Bank"           ,  new TapTextSettingBase(){ roomNumber = 1, text = "It's a piggy bank", se = string.Empty } },
        { "Door_ST1"         ,  new TapTextSettingBase(){ roomNumber = 1, text = "I have no business outside right now", se = string.Empty } },
        { "KeyGet_R1"         ,  new TapTextSettingBase(){ roomNumber = 1, text = "Got a key!" , se = "item_get"} },
        { "GlueGet"         ,  new TapTextSettingBase(){ roomNumber = 1, text = "Got glue!" , se = "item_get"} },
        { "CoinGet"        ,  new TapTextSettingBase(){ roomNumber = 1, text = "Got 500 yen!" , se = "item_get"} },
        { "ToiletPaper"       ,  new TapTextSettingBase(){ roomNumber = 1, text = "It's toilet paper", se = string.Empty } },
        { "ToiletPaperGet"        ,  new TapTextSettingBase(){ roomNumber = 1, text = "Got toilet paper!" , se = "item_get"} },
        { "AppleGet"            ,  new TapTextSettingBase(){ roomNumber = 1, text = "Got an apple!" , se = "item_get"} },

        //-----------------------------ここからキッチン--------------------------//
        { "ShelfTop"          ,  new TapTextSettingBase(){ roomNumber = 2, text = "It's too high to reach", se = string.Empty } },
        { "HoneyGet"         ,  new TapTextSettingBase(){ roomNumber = 2, text = "Got honey!" , se = "item_get"} },
        { "MilkGet"        ,  new TapTextSettingBase(){ roomNumber = 2, text = "Got milk!" , se = "item_get"} },
        { "AppleUse"         ,  new TapTextSettingBase(){ roomNumber = 2, text = "Put the apple in the bowl" , se = "pyoko"} },
        { "HoneyUse"      ,  new TapTextSettingBase(){ roomNumber = 2, text = "Put the honey in the bowl" , se = "pyoko"} },
        { "FlourUse"     ,  new TapTextSettingBase(){ roomNumber = 2, text = "Put the flour in the bowl" , se = "pyoko"} },
        { "ButterUse"         ,  new TapTextSettingBase(){ roomNumber = 2, text = "Put the butter in the bowl" , se = "pyoko"} },
        { "ApplePieGet"       ,  new TapTextSettingBase(){ roomNumber = 2, text = "Got an apple pie!" , se = "fanfare"} },

        //--------------------------ここから倉庫-------------------------//
        { "Flower"      ,  new TapTextSettingBase(){ roomNumber = 3, text = "Pretty tulips are blooming", se = string.Empty } },
        { "WarehouseKeyUseBefore"      ,  new TapTextSettingBase(){ roomNumber = 3, text = "It's locked", se = string.Empty } },
        { "WarehouseKeyUse"      ,  new TapTextSettingBase(){ roomNumber = 3, text = "The lock opened" , se = "key_open"} },
        { "StepGet"      ,  new TapTextSettingBase(){ roomNumber = 3, text = "Got a step stool!", se = "item_get" } },
        { "WarehouseSplayUseBefore",  new TapTextSettingBase(){ roomNumber = 3, text = "The door is rusted and won't move", se = string.Empty } },
        { "WarehouseSplayUse",  new TapTextSettingBase(){ roomNumber = 3, text = "The door moves now", se = "spray" } },
        { "KeyGet_R3"         ,  new TapTextSettingBase(){ roomNumber = 3, text = "Got a key!" , se = "item_get"} },


        //------------------ここから通り------------------------//
        { "BuchiCat_common"        ,  new TapTextSettingBase(){ roomNumber = 4, text = "Nice weather, meow~", se = string.Empty } },
        { "BuchiCat_BreadUse"         ,  new TapTextSettingBase(){ roomNumber = 4, text = "Looks tasty, meow! But I'm on a diet right now~", se = string.Empty } },
        { "BuchiCat_ST6"       ,  new TapTextSettingBase(){ roomNumber = 4, text = "I just saw a big parasol flying off toward the sea, meow~", se = string.Empty } },
        { "BuchiCat_ST12"        ,  new TapTextSettingBase(){ roomNumber = 4, text = "The seagulls are really noisy today, meow~", se = string.Empty } },
        { "BuchiCat_ST13"        ,  new TapTextSettingBase(){ roomNumber = 4, text = "They say if you blow a conch shell in front of the little shrine in the park, the Cat Sage appears, meow~", se = string.Empty } },
        { "BuchiCat_ST14"        ,  new TapTextSettingBase(){ roomNumber = 4, text = "Sauce flavor is really tasty, meow~ I put sauce on everything, meow", se = string.Empty } },
        { "BuchiCat_ST15"        ,  new TapTextSettingBase(){ roomNumber = 4, text = "I just saw some mean-looking black cats being chased by a 'DOG' (INU), meow", se = string.Empty, continuation = true } },
        { "BuchiCat_ST15_Continuation1"        ,  new TapTextSettingBase(){ roomNumber = 4, text = "They look so tough, but they're surprisingly pathetic, meow?", se = string.Empty } },

        //--------------------ここからパン屋--------------------------//
        { "GrandmotherCat_Common"        ,  new TapTextSettingBase(){ roomNumber = 5, text = "Welcome. Take your time and have a look around", se = string.Empty } },
        { "GrandmotherCat_BreadUse"         ,  new TapTextSettingBase(){ roomNumber = 5, text = "Oh, is this for me? Thank you, dear", se = string.Empty } },
        { "GrandmotherCat_BreadUseAfter"       ,  new TapTextSettingBase(){ roomNumber = 5, text = "That was delicious! I'll come by to buy some next time", se = "Katudon" } },
        { "SplayGetBefore_R5"        ,  new TapTextSettingBase(){ roomNumber = 5, text = "That rust remover spray is 500 yen a can. It works very well", se = string.Empty } },
        { "GrandmotherCat_CoinUse"        ,  new TapTextSettingBase(){ roomNumber = 5, text = "That's exactly right. Thank you, dear", se = string.Empty } },
        { "SplayGet_R5"        ,  new TapTextSettingBase(){ roomNumber = 5, text = "Got rust remover spray!" , se = "item_get"} },
        { "GrandmotherCat_ST8"        ,  new TapTextSettingBase(){ roomNumber = 5, text = "We don't sell aprons, but if you bring me some cloth, I'll make one for you", se = string.Empty } },
        { "GrandmotherCat_ST9"        ,  new TapTextSettingBase(){ roomNumber = 5, text = "The key has a keychain that floats on water. I wonder where it was dropped", se = string.Empty } },
        { "GrandmotherCat_ST14"        ,  new TapTextSettingBase(){ roomNumber = 5, text = "That box won't open and I'm at a loss. If you can open it, you can have what's inside", se = string.Empty } },
        { "MedicineGet"        ,  new TapTextSettingBase(){ roomNumber = 5, text = "Got medicine!" , se = "item_get"} },

        //----------------------------ここから商店街--------------------//
        { "Clerk_Common"        ,  new TapTextSettingBase(){ roomNumber = 6, text = "Welcome, meow! Freshly made!", se = string.Empty } },
        { "Clerk_ST3"        ,  new TapTextSettingBase(){ roomNumber = 6, text = "Oh no! My octopus got away! Sorry, but could you catch it for me, meow?", se = string.Empty } },
        { "OctopusUse"        ,  new TapTextSettingBase(){ roomNumber = 6, text = "Whoa! Thanks! Now I can make the best takoyaki!", se = string.Empty } },
        { "TakoyakiGet"        ,  new TapTextSettingBase(){ roomNumber = 6, text = "Got takoyaki!" , se = "item_get"} },
        { "Clerk_ST4"        ,  new TapTextSettingBase(){ roomNumber = 6, text = "I'm not into sweet stuff. If you make a takoyaki bread, let me have a bite, meow!", se = string.Empty } },
        { "HoppingUseBefor"        ,  new TapTextSettingBase(){ roomNumber = 6, text = "A cat that can't fly is just a cat, meow~...", se = string.Empty } },
        { "HoppingUse"        ,  new TapTextSettingBase(){ roomNumber = 6, text = "Thanks, meow! With this, I'm a flying cat too, meow!", se = string.Empty } },
        { "Airship"        ,  new TapTextSettingBase(){ roomNumber = 6, text = "An airship is flying", se = string.Empty } },
        { "Clerk_ST12"        ,  new TapTextSettingBase(){ roomNumber = 6, text = "When did that seagull...!?", se = string.Empty } },
        { "FlourGet"        ,  new TapTextSettingBase(){ roomNumber = 6, text = "You want some flour? Sure thing! Here you go!", se = string.Empty, continuation = true } },
        { "FlourGet_Continuation1"        ,  new TapTextSettingBase(){ roomNumber = 6, text = "Got flour!", se = "item_get" } },


        //------------------ここからイタリアン------------------------//
        { "SyamuCat_Common"        ,  new TapTextSettingBase(){ roomNumber = 7, text = "I won't forgive anyone who disturbs my slumber, meow...", se = string.Empty } },
        { "CyatoraCat_Common"        ,  new TapTextSettingBase(){ roomNumber = 7, text = "Dark, cramped places are so calming, meow~", se = string.Empty } },
        { "Mouse"        ,  new TapTextSettingBase(){ roomNumber = 7, text = "Mr. Mouse seems to want takoyaki", se = string.Empty } },
        { "SyamuCat_BreadUse"        ,  new TapTextSettingBase(){ roomNumber = 7, text = "Heh... a cream bun, for me? Try someone else, meow", se = string.Empty } },
        { "CyatoraCat_BreadUse"        ,  new TapTextSettingBase(){ roomNumber = 7, text = "Huh, I can have this, meow!? Yay~", se = string.Empty } },
        { "CyatoraCat_BreadUseAfter"        ,  new TapTextSettingBase(){ roomNumber = 7, text = "That was really tasty, meow~ Thanks, meow!" , se = "Katudon"} },
        { "HoppingGet"        ,  new TapTextSettingBase(){ roomNumber = 7, text = "Got a pogo stick!" , se = "item_get"} },
        { "CyatoraCat_ST7"        ,  new TapTextSettingBase(){ roomNumber = 7, text = "I'll tell you a secret tip, meow. Tree holes are a popular spot for insects, meow", se = string.Empty } },
        { "WineGet"        ,  new TapTextSettingBase(){ roomNumber = 7, text = "I picked up some wine, so you can have it, meow~ Keep it a secret from everyone, meow~", se = string.Empty , continuation = true} },
        { "WineGet_Continuation1"        ,  new TapTextSettingBase(){ roomNumber = 7, text = "Got wine!", se = "item_get" } },
        { "CyatoraCat_ST10"        ,  new TapTextSettingBase(){ roomNumber = 7, text = "The thing I picked up? You can have it if you want, meow,", se = string.Empty, continuation = true } },
        { "CyatoraCat_ST10_Continuation1"        ,  new TapTextSettingBase(){ roomNumber = 7, text = "Search! It lies beyond the code, meow", se = string.Empty, continuation = true } },
        { "CyatoraCat_ST10_Continuation2"        ,  new TapTextSettingBase(){ roomNumber = 7, text = "The hint is three footsteps, meow", se = string.Empty } },
        { "CyatoraCat_ST11"        ,  new TapTextSettingBase(){ roomNumber = 7, text = "When I went into the toilet just now, there was a fishing rod, meow~ It's a secret, meow!", se = string.Empty } },
        { "SyamuCat_ST12"        ,  new TapTextSettingBase(){ roomNumber = 7, text = "All this racket is so noisy, meow...", se = string.Empty } },
        { "CyatoraCat_ST12"        ,  new TapTextSettingBase(){ roomNumber = 7, text = "Amazing, meow~ Just like a ninja, meow~", se = string.Empty } },
        { "CyatoraCat_ST14"        ,  new TapTextSettingBase(){ roomNumber = 7, text = "I picked up something dangerous, meow... I sealed it away at the shrine, meow~ Keep it a secret from everyone, meow~", se = string.Empty } },
        { "SyamuCat_ST14"        ,  new TapTextSettingBase(){ roomNumber = 7, text = "...Soy sauce is the heart of Japan, meow", se = string.Empty } },
        { "AmidaGet"        ,  new TapTextSettingBase(){ roomNumber = 7, text = "The basics of an investigation is asking around, meow~ Listen carefully to what everyone says, meow!", se = string.Empty, continuation = true } },
        { "AmidaGet_Continuation1"        ,  new TapTextSettingBase(){ roomNumber = 7, text = "Got a ladder lottery!", se = "item_get" } },
        { "AmidaGetAfter"        ,  new TapTextSettingBase(){ roomNumber = 7, text = "The basics of an investigation is asking around, meow~ Listen carefully to what everyone says, meow!", se = string.Empty } },

        //------------------ここから公園------------------------//
        { "TreeHole"        ,  new TapTextSettingBase(){ roomNumber = 8, text = "It's a surprisingly big hole", se = string.Empty } },
        { "Temple"        ,  new TapTextSettingBase(){ roomNumber = 8, text = "There's a small shrine", se = string.Empty } },
        { "BlackCat_Common"        ,  new TapTextSettingBase(){ roomNumber = 8, text = "This is the best power spot in town, meow~", se = string.Empty } },
        { "TaimaGet"        ,  new TapTextSettingBase(){ roomNumber = 8, text = "Got the thing the cat broke!", se = "item_get"  } },
        { "TaimaUseBefore"        ,  new TapTextSettingBase(){ roomNumber = 8, text = "Ugh... what do I do... I broke the god's sacred tool, meow~ I'm going to be cursed, meow~", se = string.Empty } },
        { "TaimaUseBeforeUseBread"        ,  new TapTextSettingBase(){ roomNumber = 8, text = "I've got bigger problems, meow!", se = string.Empty } },
        { "TaimaUse"        ,  new TapTextSettingBase(){ roomNumber = 8, text = "Oh, thank you, meow~! Now the god will forgive me, meow!", se = string.Empty } },
        { "TaimaUseAfter"        ,  new TapTextSettingBase(){ roomNumber = 8, text = "Now that I'm relieved, I'm kind of hungry, meow!", se = string.Empty } },
        { "TaimaUseAfterUseBread"        ,  new TapTextSettingBase(){ roomNumber = 8, text = "Thanks, meow~! The sweetness of the cream spreads all through my body, meow~", se = string.Empty } },
        { "UseBreadAfter"        ,  new TapTextSettingBase(){ roomNumber = 8, text = "Being alive is wonderful, meow~" , se = "Katudon"} },
        { "TaimaSynthesis"        ,  new TapTextSettingBase(){ roomNumber = 8, text = "Got the shrine's item!", se = "item_get" } },
        { "HoneyUse_R8"        ,  new TapTextSettingBase(){ roomNumber = 8, text = "Poured honey into the hole", se = string.Empty } },
        { "BlackCat_ST7"        ,  new TapTextSettingBase(){ roomNumber = 8, text = "Sometimes it smells sweet around here, meow. Maybe because it's a power spot, meow?", se = string.Empty } },
        { "BlackCat_ST9"        ,  new TapTextSettingBase(){ roomNumber = 8, text = "The water's shut off today, so none comes out, meow~ It won't be back until 8:15 tonight, meow~", se = string.Empty } },
        { "BinocularsGet"        ,  new TapTextSettingBase(){ roomNumber = 8, text = "Got binoculars!", se = "item_get" } },
        { "BlackCat_ST11Before"        ,  new TapTextSettingBase(){ roomNumber = 8, text = "Wh-what do I do~ I lost the fishing rod I borrowed from White Cat, meow~", se = string.Empty } },
        { "BlackCat_ST11After"        ,  new TapTextSettingBase(){ roomNumber = 8, text = "I'm so glad it was found, meow~!", se = string.Empty } },
        { "GodCat"        ,  new TapTextSettingBase(){ roomNumber = 8, text = "The Cat Sage appeared!", se = string.Empty } },
        { "MilkUseBefore"        ,  new TapTextSettingBase(){ roomNumber = 8, text = "Lately I've taken up making butter, meow. If you find some milk, bring it to me, meow", se = string.Empty } },
        { "MilkUse"        ,  new TapTextSettingBase(){ roomNumber = 8, text = "Gave the milk to the Cat Sage", se = string.Empty } },
        { "ButterGetAfter"        ,  new TapTextSettingBase(){ roomNumber = 8, text = "I'm tired, meow~", se = string.Empty } },
        { "ButterGet"        ,  new TapTextSettingBase(){ roomNumber = 8, text = "Got butter!" , se = "item_get"} },
        { "BlackCat_ST14"        ,  new TapTextSettingBase(){ roomNumber = 8, text = "Teriyaki egg flavor is dangerously delicious, meow. I could eat any amount of it, meow", se = string.Empty } },
        { "SprayGet_R8"        ,  new TapTextSettingBase(){ roomNumber = 8, text = "Got cat repellent spray!" , se = "item_get"} },

        //------------------ここから新湯------------------------//
        { "OctopusGet"        ,  new TapTextSettingBase(){ roomNumber = 9, text = "Caught the octopus!" , se = "fanfare"} },
        { "BossCat_R9"       ,  new TapTextSettingBase(){ roomNumber = 9, text = "It seems to want toilet paper", se = string.Empty } },
        { "ToiletPaperUse"        ,  new TapTextSettingBase(){ roomNumber = 9, text = "Handed over the toilet paper", se = string.Empty } },
        { "Faucet"       ,  new TapTextSettingBase(){ roomNumber = 9, text = "No water comes out", se = string.Empty } },
        { "Drain"        ,  new TapTextSettingBase(){ roomNumber = 9, text = "Something is shining deep inside", se = string.Empty } },
        { "WaterUse"        ,  new TapTextSettingBase(){ roomNumber = 9, text = "Poured in the seawater", se = "sink" } },
        { "FishingRodGet"        ,  new TapTextSettingBase(){ roomNumber = 9, text = "Got a fishing rod!", se = "item_get" } },
        { "BlackCat"       ,  new TapTextSettingBase(){ roomNumber = 9, text = "Some strange black cats just came by and wrecked a beehive, meow!", se = string.Empty, continuation = true } },
        { "BlackCat_Continuation1"        ,  new TapTextSettingBase(){ roomNumber = 9, text = "Because of them I almost got attacked by 'BEES' (HACHI)...!! So scary, meow~!", se = string.Empty } },

        //-----------ここからカモメ橋------------------//
        { "Gate"       ,  new TapTextSettingBase(){ roomNumber = 10, text = "It's locked", se = string.Empty } },
        { "Seagull"        ,  new TapTextSettingBase(){ roomNumber = 10, text = "I have a bad feeling about this. Better leave it alone", se = string.Empty } },
        { "BossCat_R10"       ,  new TapTextSettingBase(){ roomNumber = 10, text = "It's a big, strong-looking cat", se = string.Empty } },
        { "BosCat_BreadUse"        ,  new TapTextSettingBase(){ roomNumber = 10, text = "Handed over the sample bread", se = string.Empty } },
        { "ClothGet"       ,  new TapTextSettingBase(){ roomNumber = 10, text = "Got cloth!", se = "item_get" } },
        { "TankGet"        ,  new TapTextSettingBase(){ roomNumber = 10, text = "Got a plastic tank!", se = "item_get" } },

        //--------------ここからボロ海---------------//
        { "BootsCat_Common"       ,  new TapTextSettingBase(){ roomNumber = 11, text = "The wide sea and the blue sky... They cleanse the heart, don't they", se = string.Empty } },
        { "TankUse"       ,  new TapTextSettingBase(){ roomNumber = 11, text = "Scooped up seawater with the plastic tank", se = string.Empty } },
        { "WaterGet"        ,  new TapTextSettingBase(){ roomNumber = 11, text = "Got a plastic tank full of seawater!", se = "item_get" } },
        { "BootsCat_ST10"        ,  new TapTextSettingBase(){ roomNumber = 11, text = "It seems the cat who is always in the bucket at the park picked something up", se = string.Empty } },
        { "ScoopGet"        ,  new TapTextSettingBase(){ roomNumber = 11, text = "Got a shovel!", se = "item_get" } },
        { "BootsUseBefore"        ,  new TapTextSettingBase(){ roomNumber = 11, text = "While I was chasing crabs, a mischievous wave carried off my rubber boot...", se = string.Empty } },
        { "BootsUse"        ,  new TapTextSettingBase(){ roomNumber = 11, text = "Oh...! Thank you very much! Please take this as thanks", se = string.Empty } },
        { "FishingHookGet"        ,  new TapTextSettingBase(){ roomNumber = 11, text = "Got the legendary fishhook!", se = "item_get" } },
        { "FishingRodSynthesis"        ,  new TapTextSettingBase(){ roomNumber = 11, text = "Got the legendary fishing rod!", se = "fanfare" } },
        { "BootsCat_ST13"        ,  new TapTextSettingBase(){ roomNumber = 11, text = "Everyone is talking about the navy curry. I'd like to try it too", se = string.Empty } },
        { "ShellfichGet"        ,  new TapTextSettingBase(){ roomNumber = 11, text = "Got a conch shell!" , se = "item_get"} },
        { "SprayUseBefore_R11"        ,  new TapTextSettingBase(){ roomNumber = 11, text = "Bad cats are bullying a turtle", se = string.Empty } },
        { "SprayUse_R11"        ,  new TapTextSettingBase(){ roomNumber = 11, text = "Sprayed the cat repellent spray", se = "spray" } },
        { "TurtleSprayUseBefore"        ,  new TapTextSettingBase(){ roomNumber = 11, text = "S-somebody help me, turtle~", se = string.Empty } },
        { "TurtleSprayUseAfter"        ,  new TapTextSettingBase(){ roomNumber = 11, text = "The pot fits my shell so snugly it won't come off, turtle~ I can't go back to the sea like this, turtle~", se = string.Empty } },
        { "MedicineUse"        ,  new TapTextSettingBase(){ roomNumber = 11, text = "Used the medicine on the turtle", se = "holy" } },
        { "MedicineUseAfter"        ,  new TapTextSettingBase(){ roomNumber = 11, text = "Thank you, turtle~ I'll invite you to the Dragon Palace next time, turtle~", se = string.Empty } },
        { "BootsCat_ST15"        ,  new TapTextSettingBase(){ roomNumber = 11, text = "I picked up a rare 'SHELL' (KAI) while digging for clams, but...", se = string.Empty, continuation = true } },
        { "BootsCat_ST15_Continuation1"        ,  new TapTextSettingBase(){ roomNumber = 11, text = "Some cats wearing sunglasses took it from me! I won't forgive them!", se = string.Empty } },

        //-----------------ここから空き地の岸壁-------------------------//
        { "WineUseBefore"       ,  new TapTextSettingBase(){ roomNumber = 12, text = "Just one more bottle and my wine collection will be complete...", se = string.Empty } },
        { "WineUse"       ,  new TapTextSettingBase(){ roomNumber = 12, text = "Oh! This is the very gem I was looking for...! Thank you very much!", se = string.Empty } },
        { "WineUseAfter"        ,  new TapTextSettingBase(){ roomNumber = 12, text = "Behold my wine collection...!", se = string.Empty } },
        { "WoodBox_ST8"        ,  new TapTextSettingBase(){ roomNumber = 12, text = "There seems to be wine inside", se = string.Empty } },
        { "KuroCat_ST10"        ,  new TapTextSettingBase(){ roomNumber = 12, text = "I lost the key to the paint box, so I can't open it, meow. Will you help me look for it, meow?", se = string.Empty } },
        { "WoodBox_ST10"        ,  new TapTextSettingBase(){ roomNumber = 12, text = "There seems to be paint inside", se = string.Empty } },
        { "TankUse_R12"        ,  new TapTextSettingBase(){ roomNumber = 12, text = "I can't reach it", se = string.Empty } },
        { "CanGet"        ,  new TapTextSettingBase(){ roomNumber = 12, text = "Caught an empty can!" , se = "item_get"} },
        { "BootsGet"        ,  new TapTextSettingBase(){ roomNumber = 12, text = "Caught a rubber boot!" , se = "item_get"} },
        { "NonFish"        ,  new TapTextSettingBase(){ roomNumber = 12, text = "Nothing's biting..." , se = "stupid"} },
        { "PeryCat_ST13"        ,  new TapTextSettingBase(){ roomNumber = 12, text = "Today's navy curry is sold out, meow. Eh? You want some of the secret curry spice?", se = string.Empty, continuation = true } },
        { "PeryCat_ST13_Continuation1"        ,  new TapTextSettingBase(){ roomNumber = 12, text = "I'm sorry, but I can't just hand it out that easily, meow", se = string.Empty, continuation = true } },
        { "PeryCat_ST13_Continuation2"        ,  new TapTextSettingBase(){ roomNumber = 12, text = "Though I might think about it in exchange for an apple pie, my favorite food, meow", se = string.Empty } },
        { "PeryCat_ST13_Second"        ,  new TapTextSettingBase(){ roomNumber = 12, text = "If you bring me the finest apple pie, I'll share the secret spice with you, meow", se = string.Empty } },
        { "PeryCat_ST14Before"        ,  new TapTextSettingBase(){ roomNumber = 12, text = "I'm setting up a lovely stall full of rare goods from around the world, meow. Please come back later, meow", se = string.Empty } },
        { "PeryCat_ST14After"        ,  new TapTextSettingBase(){ roomNumber = 12, text = "Please take your time and look around, meow", se = string.Empty } },
        { "SignBoard"        ,  new TapTextSettingBase(){ roomNumber = 12, text = "It seems it's still being set up", se = string.Empty } },
        { "KuroCat_ST15"        ,  new TapTextSettingBase(){ roomNumber = 12, text = "I was playing with my spinning 'TOP' (KOMA) when bad cats came and broke it, meow! Unforgivable, meow~!", se = string.Empty } },
    };

    //--------------------------------------------------------------
    /// <summary>
    /// 会話表示するものの情報を取得する
    /// </summary>
    /// <returns>取得した会話情報</returns>
    //--------------------------------------------------------------
    public TapTextSettingBase GetTapTextData(string textID)
    {
        // A new object is built on every call instead of handing back the stored entry. A caller
        // that edits the result, for example its text, therefore cannot change what later lookups
        // return. Strings are immutable, so copying the references field by field is enough to
        // keep the two apart. The entries in the tables leave id unset, so the textID argument is
        // the only source of the returned id. The id is written before the language check. If the
        // key turns out to be missing, the lookup below throws and this half-filled object is
        // discarded.
        TapTextSettingBase tapTextData = new TapTextSettingBase();

        //　値を上書き指定
        tapTextData.id = textID;

        // This is an exact, case-sensitive string equality. Only the value "Japanese" selects the
        // Japanese table. "japanese", an empty string, null or any other language name all fall
        // through to the English table. Initializer.language is read inside the method on every
        // call, so a change to it takes effect on the next lookup without rebuilding or reloading
        // either dictionary. The result of one call does not follow later changes, because it is
        // already a separate copy.
        if (Initializer.language == "Japanese")
        {
            // The dictionary indexer throws KeyNotFoundException when textID is not a key and
            // ArgumentNullException when textID is null. Nothing here catches either exception, so
            // the caller must pass a key that exists in the table for the current language. This
            // is the first lookup in the branch, so a bad key fails before any field is copied.
            // Example: "QuestClear" gives roomNumber 0, the group that the TapTextSettingBase
            // field comment calls meta. "Bank" gives 1, and "KuroCat_ST15" gives 12.
            tapTextData.roomNumber = tapTextSetting[textID].roomNumber;
            // The text is copied exactly as stored, full-width punctuation included. Each key
            // holds exactly one line. For "FlourGet" the result is the shopkeeper's offer line,
            // 小麦粉を分けてほしい？いいとも！ほらよ！. The item-received line that follows it is stored under its own
            // key, "FlourGet_Continuation1", and needs a separate call.
            tapTextData.text = tapTextSetting[textID].text;
            // The sound name is copied as stored, so an entry without a sound returns string.Empty
            // rather than null. A check for "no sound" therefore has to test for an empty string.
            // Examples: "QuestClear" gives "answer", "AppleUse" gives "pyoko", and "Bank" gives an
            // empty string.
            tapTextData.se = tapTextSetting[textID].se;
            // Only the flag is copied. This method does not walk the chain or fetch the next
            // entry, so each following line has to be requested with its own key. Example:
            // "FlourGet" returns true. "FlourGet_Continuation1" returns false, which ends that
            // two-line exchange. A three-line exchange such as "PeryCat_ST13" has two entries
            // flagged true before the last one.
            tapTextData.continuation = tapTextSetting[textID].continuation;
        }
        else
        {
            // These are the same four copies, made from the English table. Each line indexes the
            // dictionary again with the same key. A missing key therefore throws
            // KeyNotFoundException on this first lookup, before any field of the new object except
            // id has been set. The caller then receives nothing, exactly as in the Japanese
            // branch.
            tapTextData.roomNumber = tapTextSetting_Overseas[textID].roomNumber;
            // Worked example: GetTapTextData("FlourGet") with any language value other than
            // "Japanese" returns a new object. Its id is "FlourGet", roomNumber 6, text "You want
            // some flour? Sure thing! Here you go!", se an empty string and continuation true.
            // With "Japanese", the same key returns the same id, room number, sound and flag. Only
            // the text differs, because the two "FlourGet" entries differ only in their text.
            tapTextData.text = tapTextSetting_Overseas[textID].text;
            // Sound names are plain identifiers and are not translated. For "ApplePieGet", se is
            // "fanfare" in both tables, and for "CoinGet" it is "item_get" in both. For these keys
            // the sound name returned does not depend on the language setting. Only the text does.
            tapTextData.se = tapTextSetting_Overseas[textID].se;
            // The flag is carried over unchanged. "AmidaGet" and "AmidaGetAfter" hold the same
            // text in this table. "AmidaGet" has the flag set, and its data pairs it with
            // "AmidaGet_Continuation1". "AmidaGetAfter" has the flag false, so it shows the same
            // line as a single, self-contained message.
            tapTextData.continuation = tapTextSetting_Overseas[textID].continuation;
        }

        // The caller gets its own object. Its id equals the textID passed in, and its roomNumber,
        // text, se and continuation match one entry of the chosen table. Editing the result leaves
        // both dictionaries untouched. Two calls with the same key and language return two
        // distinct objects with equal contents. A call made after Initializer.language changes may
        // return different text for the same key.
        return tapTextData;
    }
}

//--------------------------------------------------------------
/// <summary>
/// タップテキスト設定基底クラス
/// </summary>
//--------------------------------------------------------------
public class TapTextSettingBase
{
    //　タップテキストID
    public string id;
    //　部屋番号(0=メタ)
    public int roomNumber;
    //　表示するテキスト
    public string text;
    //　キャラクターID
    public string characterID;
    //　キャラクターボイスが流れる場合そのキャラクターの表情
    public string face;
    // 会話終了後効果音を流す場合ここに記入
    public string se;
    // 会話の続きがあるか
    public bool continuation;
}

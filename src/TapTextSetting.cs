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
    /// The field initializer builds this table each time the component is created. Unity does not
    /// serialize Dictionary fields, so these entries come only from this code and cannot be edited
    /// in the Inspector. The collection initializer calls Add, so a repeated key throws
    /// ArgumentException when the component is constructed. Distinct keys may share the same text,
    /// as "AmidaGet" and "AmidaGetAfter" do.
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
    /// This table is indexed with the same IDs as the Japanese table. For a room's dialogue to work
    /// in the other language, each key used there must be present here as well, including every
    /// "_ContinuationN" link of a chain.
    /// </summary>
    public Dictionary<string, TapTextSettingBase> tapTextSetting_Overseas = new Dictionary<string, TapTextSettingBase>()
    {
    };

    //--------------------------------------------------------------
    /// <summary>
    /// 会話表示するものの情報を取得する
    /// </summary>
    /// <returns>取得した会話情報</returns>
    //--------------------------------------------------------------
    public TapTextSettingBase GetTapTextData(string textID)
    {
        // A fresh object is built per call, so a caller can change the returned fields without
        // touching the entry stored in the table. Its characterID and face are never assigned in
        // this method and stay null. A field added to TapTextSettingBase must be copied in both
        // branches below, or it comes back with its default value.
        TapTextSettingBase definitionCategory = new TapTextSettingBase();

        //　値を上書き指定
        definitionCategory.id = textID;

        // Only the exact, case-sensitive value "Japanese" selects the Japanese table. Every other
        // value, including null, takes the overseas branch. The string equality operator does not
        // throw on null, so an unset language still reaches the else branch.
        if (Initializer.language == "Japanese")
        {
            // Each indexer access throws KeyNotFoundException when textID is not a key of the
            // chosen table, and ArgumentNullException when textID is null. An unknown ID therefore
            // ends the call with an exception rather than returning a blank entry. Keys are
            // matched with the default ordinal, case-sensitive comparer, so "KeyGet_r1" does not
            // find "KeyGet_R1".
            definitionCategory.roomNumber = tapTextSetting[textID].roomNumber;
            // roomNumber 0 marks the two meta entries for a right or wrong answer. Rooms 1 to 12
            // follow the section headers in the table, and several rooms reuse similar texts under
            // different keys, such as "WarehouseKeyUseBefore" and "Gate".
            definitionCategory.text = tapTextSetting[textID].text;
            // Every entry in the Japanese table sets se, using string.Empty when no sound plays,
            // so the copied value is never null for that table. Other values are sound effect
            // names passed on unchanged.
            definitionCategory.se = tapTextSetting[textID].se;
            // Entries that set continuation to true are each followed in the table by a key with
            // the same stem plus "_Continuation1", "_Continuation2" and so on. The last key of a
            // chain leaves continuation unset, so it reads false. Example: "CyatoraCat_ST10" is
            // followed by "CyatoraCat_ST10_Continuation1" and then
            // "CyatoraCat_ST10_Continuation2", where the chain ends.
            definitionCategory.continuation = tapTextSetting[textID].continuation;
        }
        else
        {
            // The same textID is looked up here. Every key that callers pass while the language is
            // not "Japanese" must exist in the overseas table with the same spelling, or this line
            // throws.
            definitionCategory.roomNumber = tapTextSetting_Overseas[textID].roomNumber;
            definitionCategory.text = tapTextSetting_Overseas[textID].text;
            definitionCategory.se = tapTextSetting_Overseas[textID].se;
            definitionCategory.continuation = tapTextSetting_Overseas[textID].continuation;
        }

        // The returned id is always the requested key, never read from the table, because no table
        // entry sets id.
        return definitionCategory;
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

/*
 * Plays the later stages end to end through Play.Run, with one test per stage plus a wrong-code
 * case on stage 5. PlayStage seeds a fresh save at the given stage and prepends ToGame, so every
 * tap list starts in the first room. Clear adds checks for the first-clear analytics event and the
 * ClearScene marker. Taps come in the order a player makes them, with waits wherever animations
 * must finish. Unlike the arrows test in GameTests, the prefs include TutorialFinish=1, and no
 * list taps Tutorial1 or Tutorial2.
 */
using Xunit;

/// <summary>Stages 2 to 15, each played from its story to the clear screen by the way its answer tells.</summary>
public class StageTests
{
    /// <summary>Plays the stage from its story's OK with the given taps.</summary>
    static string PlayStage(int stage, string taps) => Play.Run(Play.ToGame + "; " + taps, "LatestStageNumber=" + stage + " TutorialFinish=1 ShowTutorialStory=1");

    /// <summary>Plays the stage and checks that it ends on the clear screen with its first-clear event.</summary>
    static string Clear(int stage, string taps)
    {
        // Every stage here goes through ToGame's two comic pages; only stage 1 needs ToStageOne's
        // four.
        var output = PlayStage(stage, taps);
        // Concatenation gives, for example, "[analytics] ClearStage2" for stage 2. The replay test
        // in ScreenTests expects no analytics line on a replay, so this event marks a first clear.
        Assert.Contains("[analytics] ClearStage" + stage, output);
        Assert.Contains("== ClearScene", output);
        return output;
    }

    [Fact]
    public void StageTwoStepFromTheStorehouseOpensTheHighShelfForTheFan()
    {
        // The key and the step each need a TextArea tap before the next move. Item_1 is tapped
        // right before WarehouseDoor and again before StepCollider, and three seconds pass before
        // the clear button.
        var output = Clear(2, "tap Basket; tap Key; tap TextArea; tap Door; tap Item_1; tap WarehouseDoor; tap TextArea; "
            + "tap WarehouseDoor; tap Step; tap TextArea; tap Door; tap RightButton; tap Item_1; tap StepCollider; tap ShelfTop; tap Fan; wait 3; tap ButtonClear");
        Assert.Contains("[Text] 踏み台を手に入れた！", output);
    }

    [Fact]
    public void StageThreeOctopusFromTheToiletGrassBuysTheMouseItsTakoyaki()
    {
        // Item_1 is tapped twice, each time right after a RightButton: once before ClerkBody and
        // once before Body. Machine2 is tapped with no slot in front of it, and the assert checks
        // the takoyaki pickup message.
        var output = Clear(3, "tap Door; tap DownButton; tap ArrowLeft; tap LeftButton; tap LeftButton; tap Body; tap LeftButton; tap ClerkBody; "
            + "tap RightButton; tap RightButton; tap RightButton; tap Octopus; tap TextArea; tap RightButton; tap Item_1; tap ClerkBody; tap Machine2; tap TextArea; "
            + "tap RightButton; tap Item_1; tap Body; wait 3; tap ButtonClear");
        Assert.Contains("[Text] たこ焼きを手に入れた！", output);
    }

    [Fact]
    public void StageFourBreadForTheTrashCanShrineAndShopCatsBringsTheBossCatToTheGate()
    {
        // After a return from the menu, the glue fills the bag, so the charm is refused until a bread is given.
        var output = Clear(4, "tap MenuButton; tap ButtonBack; tap Glue; tap ButtonClose; tap Door; wait 1; tap DownButton; wait 1; tap ArrowLeft; wait 1; "
            + "tap LeftButton; wait 1; tap LeftButton; wait 1; tap TrashBoxLid; wait 1; tap RightButton; wait 1; tap Taima1; tap ButtonClose; "
            + "tap LeftButton; wait 1; tap TrashBoxLid; wait 1; tap Item_1; tap CyatoraCat; tap TextArea; "
            + "tap RightButton; wait 1; tap Taima1; tap ButtonClose; tap Item_1; tap Item_1; tap Item_5; tap Item; tap ButtonClose; "
            + "tap Item_1; tap BlackCat1; tap TextArea; tap Item_2; tap BlackCat2; tap TextArea; tap RightButton; wait 1; tap ArrowDown; wait 1; "
            + "tap RecycleShop; wait 1; tap Item_3; tap GrandmotherCatBody; tap TextArea; tap DownButton; wait 1; tap ArrowRight; wait 1; "
            + "tap Item_4; tap Body; wait 5; tap ButtonClear");
        // The second assert needs the literal line break because that message is printed on two
        // lines.
        Assert.Contains("[Text] 試食パンを渡した", output);
        Assert.Contains("[Text] アイテムがいっぱいで\n入手できません", output);
    }

    [Fact]
    public void WrongCodeOnThePiggyBankPanelsSaysHazureAndResetsThem()
    {
        // Panel_1 is tapped once before the first OK, so that code is wrong. The second entry is
        // two, one and three taps on panels 1 to 3, the same as in the stage five clear below.
        var output = PlayStage(5, "tap PiggyBank1; tap TextArea; tap PiggyBank2; tap Panel_1; tap ButtonOK; tap TextArea; "
            + "tap Panel_1; tap Panel_1; tap Panel_2; tap Panel_3; tap Panel_3; tap Panel_3; tap ButtonOK");
        Assert.Contains("[Text] ハズレにゃ", output);
        // Had the panels kept their values, the first one would now show 3, not 2.
        Assert.Contains("[Text] 正解にゃ", output.Substring(output.IndexOf("ハズレにゃ")));
    }

    [Fact]
    public void StageFiveFlowerCodeOnThePiggyBankBuysTheSprayThatFreesTheStorehouseHammer()
    {
        // Counting one per tap from zero, the panels read 2, 1 and 3. Later WarehouseDoor is
        // tapped twice after Item_1, and the hammer is tapped only after the second of those taps.
        var output = Clear(5, "tap PiggyBank1; tap TextArea; tap PiggyBank2; tap Panel_1; tap Panel_1; tap Panel_2; tap Panel_3; tap Panel_3; tap Panel_3; "
            + "tap ButtonOK; tap TextArea; tap Coin; tap TextArea; tap ButtonBatsu; tap Door; tap DownButton; tap RecycleShop; tap Item_1; tap GrandmotherCatBody; "
            + "tap Spray; tap TextArea; tap DownButton; tap ArrowDown; tap Item_1; tap WarehouseDoor; tap WarehouseDoor; tap Hammer; wait 3; tap ButtonClear");
        Assert.Contains("[Text] サビ取りスプレーを手に入れた！", output);
    }

    [Fact]
    public void StageSixHoppingForTheFallenCatAndTheFenceHeightsOpenTheGateToTheParasol()
    {
        // KeyQuest takes Button1 twice and Button3 once before OK. GateLeft then needs two seconds
        // before ArrowRight leads to Umbrella, and the assert checks the line said after Item_1 is
        // given to BlackCat1.
        var output = Clear(6, "tap Door; tap DownButton; tap ArrowLeft; tap RightButton; tap RightButton; tap Hopping; tap ButtonClose; "
            + "tap LeftButton; tap Item_1; tap BlackCat1; tap LeftButton; tap ArrowDown; tap ArrowRight; "
            + "tap KeyQuest; tap Button1; tap Button1; tap Button3; tap ButtonOK; tap ButtonBatsu; tap GateLeft; wait 2; "
            + "tap ArrowRight; tap Umbrella; wait 3; tap ButtonClear");
        Assert.Contains("[Text] ありがとにゃ！これさえあれば僕も飛べるネコにゃ！", output);
    }

    [Fact]
    public void StageSevenShelfOrderFromTheHoneyBugsThenToiletPaperForTheBossCat()
    {
        // Panel_1 is never tapped, so the shelf panels read 0, 3, 2 and 1. Item_2 goes to
        // TreeHoleCollider before Item_1 goes to Body, and six seconds pass before the clear
        // button.
        var output = Clear(7, "tap ShelfDoor1; tap Panel_2; tap Panel_2; tap Panel_2; tap Panel_3; tap Panel_3; tap Panel_4; tap ButtonOK; tap ButtonBatsu; "
            + "tap ShelfDoor1; tap ToiletPaper; tap ButtonClose; tap RightButton; tap CounterDoorClose; tap Honey; tap ButtonClose; "
            + "tap LeftButton; tap Door; tap DownButton; tap ArrowLeft; tap LeftButton; tap Item_2; tap TreeHoleCollider; "
            + "tap RightButton; tap PublicToiletDoorClose; wait 2; tap Item_1; tap Body; wait 6; tap ButtonClear");
        Assert.Contains("[Text] 穴にハチミツを流し込んだ", output);
    }

    [Fact]
    public void StageEightWineForThePierCatThenCode1735GivesTheClothForTheGrandmother()
    {
        // The counts give 1, 7, 3 and 5, the 1735 of the test name, which fits the reading of each
        // tap as adding one to a panel. Only one second passes before the clear button here.
        var output = Clear(8, "tap Door; tap DownButton; tap ArrowLeft; tap LeftButton; tap LeftButton; "
            + "tap TrashBoxLid; tap CyatoraCat; tap TextArea; tap ButtonClose; tap RightButton; tap RightButton; tap ArrowDown; "
            + "tap ArrowRight; tap ArrowRight; tap RightButton; tap Item_1; tap Body1; tap Wine; tap ButtonBatsu; tap LeftButton; tap LeftButton; "
            + "tap WoodBox1; tap Panel_1; tap Panel_2; tap Panel_2; tap Panel_2; tap Panel_2; tap Panel_2; tap Panel_2; tap Panel_2; "
            + "tap Panel_3; tap Panel_3; tap Panel_3; tap Panel_4; tap Panel_4; tap Panel_4; tap Panel_4; tap Panel_4; tap ButtonOK; tap ButtonBatsu; "
            + "tap WoodBox2; tap ButtonClose; tap ArrowDown; tap RecycleShop; tap Item_1; tap GrandmotherCatBody; wait 1; tap ButtonClear");
        Assert.Contains("[Text] 布を手に入れた！", output);
    }

    [Fact]
    public void StageNineCode5180GivesTheTankThenSeawaterInTheDrainFloatsTheKey()
    {
        // Five taps, one tap and eight taps, with none on Panel_4, give 5, 1, 8 and 0. Key is
        // tapped three seconds after Water, and the clear button one second after that.
        var output = Clear(9, "tap Door; tap DownButton; tap ArrowRight; tap DoorClose; "
            + "tap Panel_1; tap Panel_1; tap Panel_1; tap Panel_1; tap Panel_1; tap Panel_2; "
            + "tap Panel_3; tap Panel_3; tap Panel_3; tap Panel_3; tap Panel_3; tap Panel_3; tap Panel_3; tap Panel_3; tap ButtonOK; tap ButtonBatsu; "
            + "tap PoriTank; tap ButtonClose; tap ArrowRight; tap Item_1; tap SeaCollider; tap ButtonClose; "
            + "tap LeftButton; tap ArrowDown; tap ArrowLeft; tap DrainOutlet; tap Item_1; tap Water; wait 3; tap Key; wait 1; tap ButtonClear");
        Assert.Contains("[Text] 海水の入ったポリタンクを手に入れた！", output);
    }

    [Fact]
    public void StageTenBinocularsOnTheAirshipZebraInTheSinkAndTheKeyDugUnderTheCactusGoToTheBlackCat()
    {
        // Two code entries are made here. HoleCollider is tapped four times after Item_2, and the
        // counter panels read 3, 5, 1 and 5. Shadow is then tapped four times after Item_2 before
        // Key, and Item_3 goes to KuroCat between two taps on it.
        var output = Clear(10, "tap Door; tap DownButton; tap ArrowLeft; tap LeftButton; tap Binoculars; tap ButtonClose; "
            + "tap RightButton; tap ArrowDown; tap ArrowRight; tap ArrowRight; tap Scoop; tap ButtonClose; "
            + "tap Item_2; tap HoleCollider; tap HoleCollider; tap HoleCollider; tap HoleCollider; tap ButtonBatsu; "
            + "tap LeftButton; tap ArrowDown; tap ArrowLeft; tap RightButton; tap Item_1; tap Airship; tap ButtonBatsu; "
            + "tap LeftButton; tap ArrowDown; tap ArrowDown; tap Door; tap RightButton; tap CounterDoorQuestST10; "
            + "tap Panel_1; tap Panel_1; tap Panel_1; tap Panel_2; tap Panel_2; tap Panel_2; tap Panel_2; tap Panel_2; "
            + "tap Panel_3; tap Panel_4; tap Panel_4; tap Panel_4; tap Panel_4; tap Panel_4; tap ButtonOK; tap ButtonBatsu; "
            + "tap MemoBlack; tap ButtonBatsu; tap LeftButton; tap Door; tap Cactus; wait 1; tap CactusShadow; "
            + "tap Item_2; tap Shadow; tap Shadow; tap Shadow; tap Shadow; tap Key; tap ButtonClose; tap ButtonBatsu; "
            + "tap DownButton; tap ArrowRight; tap ArrowRight; tap RightButton; tap KuroCat; tap Item_3; tap KuroCat; wait 3; tap ButtonClear");
        Assert.Contains("[Text] カギを手に入れた！", output);
    }

    [Fact]
    public void StageElevenBootsFishedForTheBeachCatGiveTheHookForTheLegendRod()
    {
        // SeaCollider is tapped three times after Item_1, each time followed by a wait: three
        // seconds the first two times and six the last. Between the second and third, Item_1,
        // Item_1, Item_3 and Item come before a ButtonClose, the same shape as in stage four.
        var output = Clear(11, "tap Door; tap DownButton; tap ArrowLeft; tap PublicToiletDoorClose; tap FishingRod; tap ButtonClose; "
            + "tap ArrowDown; tap ArrowRight; tap ArrowRight; tap RightButton; tap Item_1; tap SeaCollider; wait 3; tap ButtonClose; "
            + "tap Item_1; tap SeaCollider; wait 3; tap ButtonClose; tap LeftButton; tap Item_3; tap BootsCat1; wait 3; tap ButtonClose; "
            + "tap Item_1; tap Item_1; tap Item_3; tap Item; tap ButtonClose; tap RightButton; tap Item_1; tap SeaCollider; wait 6; tap ButtonClear");
        Assert.Contains("[Text] 伝説の釣りざおを手に入れた！", output);
    }

    [Fact]
    public void StageTwelveSeagullChasedFromShopToToiletBenchStallAndShopAgainIsCaughtOnTheBeach()
    {
        // Seagull is tapped five times in five places and FoodStallCloth once, each tap followed
        // by two seconds. The output is not kept, so only Clear's own checks apply.
        Clear(12, "tap Door; tap DownButton; tap Seagull; wait 2; tap ArrowLeft; tap Seagull; wait 2; "
            + "tap LeftButton; tap LeftButton; tap Seagull; wait 2; tap LeftButton; tap FoodStallCloth; wait 2; "
            + "tap RightButton; tap RightButton; tap RightButton; tap ArrowDown; tap Seagull; wait 2; tap ArrowRight; tap ArrowRight; "
            + "tap Seagull; wait 2; tap ButtonClear");
    }

    [Fact]
    public void StageThirteenApplePieFromAppleHoneyButterAndFlourGoesToThePierCat()
    {
        // The Bowl takes Item_1 three times and Item_2 once over the run. The counter code is 3, 4
        // and 2, and a four-second wait after the last Bowl comes before ApplePie is tapped.
        var output = Clear(13, "tap Apple; tap ButtonClose; tap RightButton; wait 1; tap Item_1; tap Bowl; tap TextArea; "
            + "tap CounterDoorQuest; wait 1; tap Panel_1; tap Panel_1; tap Panel_1; tap Panel_2; tap Panel_2; tap Panel_2; tap Panel_2; "
            + "tap Panel_3; tap Panel_3; tap ButtonOK; tap TextArea; tap ButtonBatsu; wait 1; tap CounterDoorClose; tap Honey; tap ButtonClose; "
            + "tap Item_1; tap Bowl; tap TextArea; tap RefrigeratorDoorBottom; tap Milk; tap ButtonClose; tap LeftButton; wait 1; tap Door; wait 1; "
            + "tap DownButton; wait 1; tap ArrowRight; wait 1; tap ArrowRight; wait 1; tap Shellfish; tap ButtonClose; tap LeftButton; wait 1; "
            + "tap ArrowDown; wait 1; tap ArrowLeft; wait 1; tap LeftButton; wait 1; tap Item_2; tap TempleDoorClose; wait 4; tap TextArea; "
            + "tap Item_1; tap GodCat; wait 3; tap ButtonClose; tap RightButton; wait 1; tap RightButton; wait 1; tap ClerkBody; tap TextArea; "
            + "tap ButtonClose; tap LeftButton; wait 1; tap ArrowDown; wait 1; tap ArrowDown; wait 1; tap Door; wait 1; tap RightButton; wait 1; "
            + "tap Item_1; tap Bowl; tap TextArea; tap Item_2; tap Bowl; tap TextArea; wait 4; tap ApplePie; tap ButtonClose; tap LeftButton; wait 1; "
            + "tap Door; wait 1; tap DownButton; wait 1; tap ArrowRight; wait 1; tap ArrowRight; wait 1; tap RightButton; wait 1; "
            + "tap Item_1; tap PeryCat; wait 2; tap ButtonClear");
        Assert.Contains("[Text] アップルパイを手に入れた！", output);
    }

    [Fact]
    public void StageFourteenTempleSprayThenTheShopBoxMedicineFreesTheTurtle()
    {
        // The temple lock pairs Cat_1 with Color_2, Cat_2 with Color_1 and Cat_3 with Color_3, and
        // the shop box takes 1 and 4. TurtleBody1 is tapped twice, once after Item_1 and once
        // after TextArea, and the asserts check a line for each item used.
        var output = Clear(14, "tap Door; wait 1; tap DownButton; wait 1; tap ArrowLeft; wait 1; tap LeftButton; wait 1; "
            + "tap TempleKey; wait 1; tap Cat_1; tap Color_2; tap Cat_2; tap Color_1; tap Cat_3; tap Color_3; tap ButtonOK; tap TextArea; "
            + "tap ButtonBatsu; wait 1; tap Spray; tap ButtonClose; tap RightButton; wait 1; tap ArrowDown; wait 1; tap ArrowRight; wait 1; "
            + "tap ArrowRight; wait 1; tap Item_1; tap WaruCatObject; wait 3; tap TextArea; tap LeftButton; wait 1; tap ArrowDown; wait 1; "
            + "tap RecycleShop; wait 1; tap Box1; wait 1; tap Panel_1; tap Panel_2; tap Panel_2; tap Panel_2; tap Panel_2; tap ButtonOK; "
            + "tap TextArea; tap ButtonBatsu; wait 1; tap Box2; tap ButtonClose; tap DownButton; wait 1; tap ArrowRight; wait 1; tap ArrowRight; wait 1; "
            + "tap Item_1; tap TurtleBody1; wait 3; tap TextArea; tap TurtleBody1; wait 2; tap ButtonClear");
        Assert.Contains("[Text] カメに薬を使った", output);
        Assert.Contains("[Text] ネコよけスプレーを散布した", output);
    }

    [Fact]
    public void StageFifteenAmidaThenEightKomainuTapsRevealTheSpicesAndTheEndingLeadsToTheClearScreen()
    {
        // Uses PlayStage rather than Clear and checks the clear event only in the ending part.
        // Komainu is tapped eight times, then four seconds pass before Spices. Seven ButtonNext
        // taps, 0.6 seconds apart, page through the ending, and one more follows the show.
        var output = PlayStage(15, "tap Door; wait 1; tap DownButton; wait 1; tap ArrowLeft; wait 1; tap LeftButton; wait 1; "
            + "tap LeftButton; wait 1; tap TrashBoxLid; wait 1; tap CyatoraCat; tap TextArea; tap ButtonClose; tap RightButton; wait 1; "
            + "tap RightButton; wait 1; tap BlackCat1; tap TextArea; tap LeftButton; wait 1; "
            + string.Concat(System.Linq.Enumerable.Repeat("tap Komainu; ", 8)) + "wait 4; tap Spices; wait 3; tap ButtonClear; wait 1; "
            + string.Concat(System.Linq.Enumerable.Repeat("tap ButtonNext; wait 0.6; ", 7)) + "wait 1; show; tap ButtonNext; wait 2; "
            + "tap ButtonList; tap ButtonRight; tap ButtonRight; tap Stage_14/ListName; show");
        Assert.Contains("[Text] おかげで「ハチ」に襲われそうになったにゃ…！！怖いにゃ～！", output);
        Assert.Contains("[sound] SE classroom-door", output);
        // Searching for MangaScene from the first GameScene onward skips the stage comic played
        // before the game, so the substring starts at the ending.
        var ending = output.Substring(output.IndexOf("== MangaScene", output.IndexOf("== GameScene")));
        Assert.Contains("[sound] SE Owari", ending);
        Assert.Contains("ButtonTitle", ending);
        Assert.Contains("[analytics] ClearStage15", ending);
        Assert.Contains("[ClearText] 名探偵って響きが好きにゃ", ending);
        // The ending plays once: the list's stage 14 opens stage 14's comic.
        Assert.Contains("ButtonSynopsis", output.Substring(output.LastIndexOf("scene: MangaScene")));
    }
}

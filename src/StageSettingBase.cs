using UnityEngine;



/// <summary>
/// Plain settings holder for one stage, not a Unity component.
/// </summary>
public class StageSettingBase
{
    public int stageNumber;
    public int shopNumber;
    public string request; //요구사항
    public string hint; //힌트
    public string answer; //정답
    public string clear; //클리어 메시지
    public string breadName; //빵 이름
    public string breadDescription; //빵-설명
}

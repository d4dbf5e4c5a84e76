/*
 * Guild panel that loads its resource on Start and sends tab commands to the joined-guild view.
 * SetCommand can arrive before loading ends, so the command waits in lastJoin. MeshInitOver
 * replays it once the Join child is found.
 */
using UnityEngine;

public class UIGuild : UIPanelBase<UIPanelControl,UIDataInfoBase> {
    const string Name = "UIGuild";
	/// <summary>
	/// "0" means no command is waiting.
	/// </summary>
	private string lastJoin = "0";
  	void Start() { 
		name = Name;
        InitResource(Name, MeshInitOver);
    }

	public override bool IsShield ()
	{
		return true;
	}

	public override bool NeedProperty ()
	{
		return true;
	}

    public override void Show()
    {
        base.Show();
		SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.Guild_Show);
    }

    public override  void Hide()
    {
        base.Hide();
    }

	public override void SetCommand (string command)
	{
		if(m_joinface == null){
			lastJoin = command;
			return;
		}
		// Only "1" to "4" select a tab; other commands are ignored.
		if(command.Equals("1")){
			m_joinface.ShowInfo();
		}else if(command.Equals("2")){
			m_joinface.ShowMember();
		}else if(command.Equals("3")){
			m_joinface.ShowCopy();
		}else if(command.Equals("4")){
			m_joinface.ShowHouse();
		}
	}

	private UIJoinedFace m_joinface;

    void MeshInitOver(bool b)
    {
		SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.Guild_Show);

        if (b)
        {
			m_joinface = this.transform.FindChild("UIGuild(Clone)/Join").GetComponent<UIJoinedFace>();
			// If loading reports failure, this branch is skipped and the command stays stored.
			if(lastJoin != "0"){
				SetCommand(lastJoin);
				lastJoin = "0";
			}
        }
    }
}

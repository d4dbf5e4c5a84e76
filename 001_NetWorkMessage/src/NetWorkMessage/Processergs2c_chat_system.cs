/*
 * Builds the text of a system message from a server packet and routes it to a UI channel chosen by
 * display_type. With code 0, the text is just the first argument. Any other code looks up a string
 * definition. That definition's language entry becomes a format template, filled with the packet's
 * resolved arguments, and its times field sets how often a marquee repeats. GetArgs resolves each
 * argument, either through the language table or as literal text.
 */
using LitJson;
using System;
using UnityEngine;

namespace NetWorkMessage
{
	public class

Processergs2c_chat_system : ProcesserBase
		<ProtoNetWorkMessage.gs2c_chat_system, 
		 Processergs2c_chat_system>
	{
		public const int ID = 15007;public override void process()
		{
			UnityCommon.DebugTools.DebugHelper.Log(UnityCommon.DebugTools.DebugTypeEnum.Client, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString());

			string strToShow = string.Empty;
			// Starts at one repetition; only the code-based path overwrites it from the
			// definition.
			int times = 1;
			if (m_ProtoObj.code == 0)
			{
				// With code 0, args must hold at least one entry, or the indexing throws.
				strToShow = GetArgs(m_ProtoObj.args[0]);
			}
			else
			{
				int code = m_ProtoObj.code;
				System_stringDef def = SingleInstance.SingleInstance<System_stringDefManager>.instance.GetDataByID(code);
				// An unknown code drops the message, so nothing is shown on any channel.
				if (def == null)
				{
					return;
				}
				else
				{
					strToShow = SingleInstance.SingleInstance<LanguageManager>.instance.GetValueById((int)(def.m_languageID));
					times = def.m_times;
					string strtmp = string.Empty;
					// The template is filled according to how many args arrived, from 1 to 11.
					// With 0 or more than 11 args, the template is left unformatted. A placeholder
					// numbered beyond the supplied count makes string.Format throw a
					// FormatException.
					switch (m_ProtoObj.args.Count)
					{
						case 1:
							strToShow = string.Format(strToShow, GetArgs(m_ProtoObj.args[0]));
							break;
						case 2:
							strToShow = string.Format(strToShow, GetArgs(m_ProtoObj.args[0]), GetArgs(m_ProtoObj.args[1]));
							break;
						case 3:
							// For this template id, the third argument is wrapped by quality. The
							// quality is read from the item table entry found by the argument's
							// language_id.
							if (def.m_languageID == 901214)
							{
								strtmp = SingleInstance.SingleInstance<Helpers>.instance.GetStringByQuality(GetArgs(m_ProtoObj.args[2]), SingleInstance.SingleInstance<ItemDefManager>.instance.GetDataByID(m_ProtoObj.args[2].language_id).m_quality);
							}
							else
							{
								strtmp = GetArgs(m_ProtoObj.args[2]);
							}
							strToShow = string.Format(strToShow, GetArgs(m_ProtoObj.args[0]), GetArgs(m_ProtoObj.args[1]), strtmp);
							break;
						case 4:
							if (m_ProtoObj.args.Count >= 4)
							{
								strToShow = string.Format(strToShow, GetArgs(m_ProtoObj.args[0]), GetArgs(m_ProtoObj.args[1]), GetArgs(m_ProtoObj.args[2]), GetArgs(m_ProtoObj.args[3]));
							}
							else
							{
								Debug.LogError("怼死发消息的，  当前参数个数/需要参数个数 ："+ m_ProtoObj.args.Count+"  /  "+ 4);
							}
							break;
						case 5:
							// Same quality wrapping as in case 3, here applied to the fifth
							// argument.
							if (def.m_languageID == 901201)
							{
								strtmp = SingleInstance.SingleInstance<Helpers>.instance.GetStringByQuality(GetArgs(m_ProtoObj.args[4]), SingleInstance.SingleInstance<ItemDefManager>.instance.GetDataByID(m_ProtoObj.args[4].language_id).m_quality);
							}
							else
							{
								strtmp = GetArgs(m_ProtoObj.args[4]);
							}
							strToShow = string.Format(strToShow, GetArgs(m_ProtoObj.args[0]), GetArgs(m_ProtoObj.args[1]), GetArgs(m_ProtoObj.args[2]), GetArgs(m_ProtoObj.args[3]), strtmp);
							break;
						case 6:
							strToShow = string.Format(strToShow, GetArgs(m_ProtoObj.args[0]), GetArgs(m_ProtoObj.args[1]), GetArgs(m_ProtoObj.args[2]), GetArgs(m_ProtoObj.args[3]), GetArgs(m_ProtoObj.args[4]), GetArgs(m_ProtoObj.args[5]));
							break;
						case 7:
							strToShow = string.Format(strToShow, GetArgs(m_ProtoObj.args[0]), GetArgs(m_ProtoObj.args[1]), GetArgs(m_ProtoObj.args[2]), GetArgs(m_ProtoObj.args[3]), GetArgs(m_ProtoObj.args[4]), GetArgs(m_ProtoObj.args[5]), GetArgs(m_ProtoObj.args[6]));
							break;
						case 8:
							strToShow = string.Format(strToShow, GetArgs(m_ProtoObj.args[0]), GetArgs(m_ProtoObj.args[1]), GetArgs(m_ProtoObj.args[2]), GetArgs(m_ProtoObj.args[3]), GetArgs(m_ProtoObj.args[4]), GetArgs(m_ProtoObj.args[5]), GetArgs(m_ProtoObj.args[6]), GetArgs(m_ProtoObj.args[7]));
							break;
						case 9:
							strToShow = string.Format(strToShow, GetArgs(m_ProtoObj.args[0]), GetArgs(m_ProtoObj.args[1]), GetArgs(m_ProtoObj.args[2]), GetArgs(m_ProtoObj.args[3]), GetArgs(m_ProtoObj.args[4]), GetArgs(m_ProtoObj.args[5]), GetArgs(m_ProtoObj.args[6]), GetArgs(m_ProtoObj.args[7]), GetArgs(m_ProtoObj.args[8]));
							break;
						case 10:
							strToShow = string.Format(strToShow, GetArgs(m_ProtoObj.args[0]), GetArgs(m_ProtoObj.args[1]), GetArgs(m_ProtoObj.args[2]), GetArgs(m_ProtoObj.args[3]), GetArgs(m_ProtoObj.args[4]), GetArgs(m_ProtoObj.args[5]), GetArgs(m_ProtoObj.args[6]), GetArgs(m_ProtoObj.args[7]), GetArgs(m_ProtoObj.args[8]), GetArgs(m_ProtoObj.args[9]));
							break;
						case 11:
							strToShow = string.Format(strToShow, GetArgs(m_ProtoObj.args[0]), GetArgs(m_ProtoObj.args[1]), GetArgs(m_ProtoObj.args[2]), GetArgs(m_ProtoObj.args[3]), GetArgs(m_ProtoObj.args[4]), GetArgs(m_ProtoObj.args[5]), GetArgs(m_ProtoObj.args[6]), GetArgs(m_ProtoObj.args[7]), GetArgs(m_ProtoObj.args[8]), GetArgs(m_ProtoObj.args[9]), GetArgs(m_ProtoObj.args[10]));
							break;
						default:
							break;
					}
				}
			}

			// Routing by display_type: 1 posts a NewMessage event, 2 goes to the marquee, 3 to the
			// other marquee, 4 to the system chat only, 5 opens a hint dialog and 8 goes out on
			// the faction channel. Any other value shows nothing.
			switch (m_ProtoObj.display_type)
			{
				case 1:
					SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.NewMessage, strToShow);
					break;
				case 2:
					{
						// The text is queued times times, so times = 3 pushes three copies. The
						// panel check, chat entry and flush event still happen only once.
						for (int i = 0; i < times; i++)
						{
							SingleInstance.SingleInstance<MarqueeData>.instance.Push(strToShow);
						}

						var var_ui_mq = SingleInstance.SingleInstance<UIManager>.instance.GetUI<UIMarquee>();
						if (var_ui_mq == null)
							var_ui_mq = SingleInstance.SingleInstance<UIManager>.instance.OpenUI<UIMarquee>(PanelShowStyle.Nomal);
						SingleInstance.SingleInstance<SMSManager>.instance.Add(CommonEnum.ChatChannel_Type.System, strToShow);
						SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.BLL_UI_MarqueeFlush);
					}
					break;
				case 3:
					{   
						// Unlike case 2, every repetition re-checks the panel, adds a system chat
						// entry and fires the flush event. So times = 3 records the text three
						// times in chat.
						for (int i = 0; i < times; i++)
						{
							SingleInstance.SingleInstance<MarqueeData>.instance.PushOther(strToShow);

							var var_ui_mq = SingleInstance.SingleInstance<UIManager>.instance.GetUI<UIMarqueeOther>();
							if (var_ui_mq == null)
								var_ui_mq = SingleInstance.SingleInstance<UIManager>.instance.OpenUI<UIMarqueeOther>(PanelShowStyle.Nomal);
							SingleInstance.SingleInstance<SMSManager>.instance.Add(CommonEnum.ChatChannel_Type.System, strToShow);
							SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.BLL_UI_MarqueeOtherFlush);
						}
					}
					break;
				case 4:
					SingleInstance.SingleInstance<SMSManager>.instance.Add(CommonEnum.ChatChannel_Type.System, strToShow);
					break;
				case 5:
					SingleInstance.SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.ChooseHint, strToShow, Helpers.Language(70001), () =>
					{
						SingleInstance.SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
					});
					break;
                case 8:
                    SingleInstance.SingleInstance<SMSManager>.instance.AddOutSMS(CommonEnum.ChatChannel_Type.Faction, strToShow);
                    break;
			}
		}

		public string GetArgs(ProtoNetWorkMessage.chat_system chat)
		{
            // A nonzero language_id wins and common_str is ignored. A language_id of 0 means the
            // argument is carried as literal text.
            if (chat.language_id != 0)
                return SingleInstance.SingleInstance<LanguageManager>.instance.GetValueById(chat.language_id);
            return chat.common_str;
		}
	}
}

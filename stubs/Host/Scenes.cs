// The start's scenes: each builder creates a scene's objects with the project's components, wired as the scene file would.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Host
{
	public static partial class Scenes
	{
		static readonly List<Component> s_made = new List<Component>();

		public static void Register()
		{
			EngineHost.RegisterScene("logo", () => Make(Logo));
			EngineHost.RegisterScene("title", () => Make(Title));
			EngineHost.RegisterScene("factory", () => Make(Factory));
			RegisterMaps();
		}

		// Runs a builder, then gives the serialized references it left empty blank placeholders.
		internal static void Make(Action build)
		{
			s_made.Clear();
			build();
			foreach (Component c in s_made.ToArray())
				EngineHost.FillPlaceholders(c);
			s_made.Clear();
		}

		internal static GameObject Obj(string name, Transform parent, bool active = true)
		{
			GameObject go = new GameObject(name);
			if (parent != null)
				go.transform.SetParent(parent, false);
			if (!active)
				go.SetActive(false);
			return go;
		}

		// A new object holding T; its empty references are filled when the builder returns.
		internal static T Add<T>(string name, Transform parent, bool active = true) where T : Component
		{
			return On<T>(Obj(name, parent, active));
		}

		internal static T On<T>(GameObject go) where T : Component
		{
			T c = go.AddComponent<T>();
			s_made.Add(c);
			return c;
		}

		static void Logo()
		{
			PreContact pre = Add<PreContact>("PreContact", null);
			EntryContact entry = Add<EntryContact>("EntryContact", null);
			entry.preContact = pre;
			LogoCommand logo = Add<LogoCommand>("LogoCommand", null);
			logo.contact = pre;
			for (int i = 0; i < 2; i++) {
				GameObject go = Obj("Logo" + i, logo.transform, false);
				go.AddComponent<UITexture>();
				TweenAlpha tween = go.AddComponent<TweenAlpha>();
				tween.from = 0f;
				tween.to = 1f;
				tween.duration = 1.5f;
				EventDelegate.Add(tween.onFinished, logo.IncLogCount);
				logo.logos.Add(go);
			}
		}

		static void Title()
		{
			Transform root = Obj("UI Root", null).transform;
			root.gameObject.AddComponent<UIRoot>();
			TitleCommand tc = Add<TitleCommand>("TitleCommand", root);
			Transform t = tc.transform;

			tc.panelAgreement = Obj("PanelAgreement", t);
			tc.toggleUsingAgree = Add<UIToggle>("ToggleUsingAgree", tc.panelAgreement.transform);
			tc.togglePersonalAgree = Add<UIToggle>("TogglePersonalAgree", tc.panelAgreement.transform);
			EventDelegate.Add(tc.toggleUsingAgree.onChange, tc.OnToggleAgreement);
			EventDelegate.Add(tc.togglePersonalAgree.onChange, tc.OnToggleAgreement);

			tc.panelTitle = Obj("PanelTitle", t, false);
			Transform p = tc.panelTitle.transform;
			TitleCommand.TitleUI ui = tc.ui = new TitleCommand.TitleUI();
			ui.title = Add<UIPanel>("Title", p);
			ui.logo = Add<UISprite>("Logo", ui.title.transform);
			ui.stateLabel = Add<UILabel>("StateLabel", p);
			ui.versionLabel = Add<UILabel>("VersionLabel", p);
			ui.userName = Add<UILabel>("UserName", p);
			ui.loginButtons = Add<UIInterfaceLoginButtons>("LoginButtons", p);
			Obj("LoginFacebookID", ui.loginButtons.transform);
			Add<UIButton>("LoginEvrenixID", ui.loginButtons.transform);
			ui.loginEvrenix = Member("LoginEvrenix", p);
			On<UIInterfaceLoginIDPWRoot>(ui.loginEvrenix.gameObject);
			ui.registerNewMember = Member("RegisterNewMember", p);
			On<UIInterfaceRegisterButtons>(ui.registerNewMember.gameObject);
			ui.newPassword = Member("NewPassword", p);
			ui.loading = Add<UIPanel>("Loading", p, false);
			ui.credit = Add<UIPanel>("Credit", p, false);
			ui.notice = Add<UIInterfaceTitleNotice>("Notice", p, false);
			ui.notice.noticeTextList = Add<UITextList>("NoticeText", ui.notice.transform);
			ui.notice.noticeTextList.textLabel = Add<UILabel>("NoticeLabel", ui.notice.noticeTextList.transform);
			// "Not today": `set UIInterfaceTitleNotice.UIToggle.value true`
			EventDelegate.Add(On<UIToggle>(ui.notice.gameObject).onChange, tc.ChangeNoticeOption);
			Add<UIInterfaceIntroNotice>("IntroNotice", p);
		}

		// An id/password window; its inputs report to it as they change, as the scene wires them.
		static UIInterfaceRegisterNewMember Member(string name, Transform parent)
		{
			UIInterfaceRegisterNewMember m = Add<UIInterfaceRegisterNewMember>(name, parent, false);
			m.id = Add<UIInput>("ID", m.transform);
			m.password01 = Add<UIInput>("Password01", m.transform);
			m.password02 = Add<UIInput>("Password02", m.transform);
			EventDelegate.Add(m.id.onChange, m.OnSubmitID);
			EventDelegate.Add(m.password01.onChange, m.OnSubmitPassword01);
			EventDelegate.Add(m.password02.onChange, m.OnSubmitPassword02);
			return m;
		}
	}
}

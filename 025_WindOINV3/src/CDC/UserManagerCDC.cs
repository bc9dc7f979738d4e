using System;
using System.Collections.Generic;
using System.Linq;
using GartaVan;
using NV4Device = GartaVan.NV4Device;
using WindOINV3.Common.CDC;
namespace WindOINV3.CDC
{
	/// <summary>
	/// Entity classs for storing USER MANAGEMENT SETTING
	/// </summary>
	public class UserManagerCDC : BaseCDC
	{
		#region Static Variable
		/// <summary>
		/// Shared project instance. Instance reads it, and Initialize and ResetInstance replace it.
		/// </summary>
		private static UserManagerCDC instance;
		#endregion

		#region Data Member

		private short m_nDefaultUserID;

		private short m_nTimeOut;

		private string statusDevice;

		private string changeUserDevice;

		private string storeSecuritySettingsTopDevice;

		private int m_iCurrentUserIndex;

		private int m_iCurrentGroupIndex;

		private bool m_bChangeUserByDevice;

		private bool isStoreUserNameByDevice;

		private string storeUserNameTopDevice;

		#region "To Back to default user after time out" (0712077)

		private bool m_bBackToDefaultUser;

		#endregion "To Back to default user after time out" (0712077)

		private bool m_bStatusOfPasswordEntry;
		private eActor m_eActor;
		private bool m_bUseSecurityFunctions;
		//code changes to Check box Use Password To Open the Project 05/07/2014
		private eCheckState isUsePasswordToOpenProject;
		private string projectOpenUserPassword;

		/// <summary>
		/// Stores all the Security Group CDC Objects available in the project
		/// </summary>
		private List<GroupPasswordCDC> m_arrAllSecurityGroupsCDC;

		/// <summary>
		/// Stores all the User Password CDC Objects available in the project
		/// </summary>
		private List<UserPasswordCDC> m_arrUserPasswordCDC;

		/// <summary>
		/// Stores all the Security Group CDC Objects reuse available in the project
		/// </summary>
		private List<GroupPasswordCDC> m_arrAllSecurityGroupsCDCForReuse;
		private bool isModified;
		private bool isTimerPeriodModified;
		private bool operatePartObject;
		private bool changeScreen;
		private bool changeScreenAutoAfterPWD;
		// 268.621 START //
		/// <summary>
		/// Check Report After Failed Log On
		/// </summary>
		private bool chkReportWhenNotAuthorized;
		/// <summary>
		/// Message To Report
		/// </summary>
		private string txtReportWhenNotAuthorized;
		private bool isCustomizePasswordInputScreens;
		private short defaultCustomizePasswordInputScreenNo;
		// 268.621 END //
		#endregion

		#region

		//Use for undo/ redo and getting actual state
		public static UserManagerCDC Instance
		{
			// Created on first read. Callers that took a reference before Initialize or
			// ResetInstance keep the old object.
			get
			{
				if (instance == null)
				{
					instance = new UserManagerCDC();
				}

				return instance;
			}
		}

		/// <summary>
		/// Gets sets DefaultUserID.
		/// </summary>
		public short DefaultUserID
		{
			get { return m_nDefaultUserID; }
			set { m_nDefaultUserID = value; }
		}

		/// <summary>
		/// Gets sets TimeOut.
		/// </summary>
		public short TimeOut
		{
			get { return m_nTimeOut; }
			set { m_nTimeOut = value; }
		}

		/// <summary>
		/// Gets sets StatusDevice.
		/// </summary>
		[NV4Device.WNVDeviceAttribute("Support Device")]
		public string StatusDevice
		{
			get { return statusDevice; }
			set { statusDevice = value; }
		}

		/// <summary>
		/// Gets sets ChangeUserDevice.
		/// </summary>
		[NV4Device.WNVDeviceAttribute("Support Device")]
		public string ChangeUserDevice
		{
			get { return changeUserDevice; }
			set { changeUserDevice = value; }
		}

		/// <summary>
		/// To store user name selected by device
		/// </summary>
		public bool IsStoreUserNameByDevice
		{
			get { return isStoreUserNameByDevice; }
			set { isStoreUserNameByDevice = value; }
		}

		/// <summary>
		/// Gets sets StoreUserNameTopDevice.
		/// </summary>
		[NV4Device.WNVDeviceAttribute("Support Device")]
		public string StoreUserNameTopDevice
		{
			get { return storeUserNameTopDevice; }
			set { storeUserNameTopDevice = value; }
		}

		/// <summary>
		/// Storing the value of the current user which is selected from the user list
		/// </summary>
		public int CurrentUserIndex
		{
			get { return m_iCurrentUserIndex; }
			set { m_iCurrentUserIndex = value; }
		}

		/// <summary>
		/// Storing the value of the current Group
		/// </summary>
		public int CurrentGroupIndex
		{
			get { return m_iCurrentGroupIndex; }
			set { m_iCurrentGroupIndex = value; }
		}

		/// <summary>
		/// Storing Device Name
		/// </summary>
		[NV4Device.WNVDeviceAttribute("Support Device")]
		public string StoreSecuritySettingsTopDevice
		{
			get { return storeSecuritySettingsTopDevice; }
			set { storeSecuritySettingsTopDevice = value; }
		}

		/// <summary>
		/// Check to see if user has been changed by Device
		/// </summary>
		public bool ChangeUserByDevice
		{
			get { return m_bChangeUserByDevice; }
			set { m_bChangeUserByDevice = value; }
		}

		#region "To Back to default user after time out" (0712077)

		public bool BackToDefaultUser
		{
			get
			{
				return m_bBackToDefaultUser;
			}
			set
			{
				m_bBackToDefaultUser = value;
			}
		}

		#endregion "To Back to default user after time out" (0712077)

		/// <summary>
		/// Check status of Password
		/// </summary>
		public bool StatusOfPasswordEntry
		{
			get { return m_bStatusOfPasswordEntry; }
			set { m_bStatusOfPasswordEntry = value; }
		}
		public eActor Actor
		{
			get { return m_eActor; }
			set { m_eActor = value; }
		}
		/// <summary>
		/// Gets sets UseSecurityFunctions.
		/// </summary>
		public bool UseSecurityFunctions
		{
			get { return m_bUseSecurityFunctions; }
			set { m_bUseSecurityFunctions = value; }
		}
		/// <summary>
		/// //code changes to Check box Use Password To Open the Project
		/// </summary>
		public eCheckState UsePasswordToOpenProject
		{
			get { return isUsePasswordToOpenProject; }
			set { isUsePasswordToOpenProject = value; }
		}
		/// <summary>
		/// // code changes to Check box Use Password To Open the Project
		/// </summary>
		public string ProjectOpenUserPassword
		{
			get { return projectOpenUserPassword; }
			set { projectOpenUserPassword = value; }
		}
		/// <summary>
		/// Stores All the Security Groups available in the database
		/// </summary>
		public List<GroupPasswordCDC> AllSecurityGroupsArry
		{
			get { return m_arrAllSecurityGroupsCDC; }
			set { m_arrAllSecurityGroupsCDC = value; }
		}
		/// <summary>
		/// Stores All the Security Groups available in the database
		/// </summary>
		public List<GroupPasswordCDC> AllSecurityGroupArryForReuse
		{
			get { return m_arrAllSecurityGroupsCDCForReuse; }
			set { m_arrAllSecurityGroupsCDCForReuse = value; }
		}

		/// <summary>
		/// Array holding all the user passwords
		/// </summary>
		public List<UserPasswordCDC> UserPasswordCDCArry
		{
			get { return m_arrUserPasswordCDC; }
			set { m_arrUserPasswordCDC = value; }
		}

		public bool IsModified
		{
			set
			{
				isModified = value;
				// Once IsModified is set true, the timer flag stays true even when IsModified is
				// later set false. Only the IsTimerPeriodModified setter clears it. For example,
				// setting true then false leaves IsModified false and IsTimerPeriodModified true.
				isTimerPeriodModified = isModified || isTimerPeriodModified;
			}
			get { return isModified; }
		}

		public bool IsTimerPeriodModified
		{
			set { isTimerPeriodModified = value; }
			get { return isTimerPeriodModified; }
		}

		public bool OperatePartObject
		{
			get { return operatePartObject; }
			set { operatePartObject = value; }
		}

		public bool ChangeScreen
		{
			get { return changeScreen; }
			set { changeScreen = value; }
		}

		public bool ChangeScreenAutoAfterPWD
		{
			get { return changeScreenAutoAfterPWD; }
			set { changeScreenAutoAfterPWD = value; }
		}

		// 268.621 START //
		/// <summary>
		/// Check Report After Failed Log On
		/// </summary>
		public bool ChkReportWhenNotAuthorized
		{
			get { return chkReportWhenNotAuthorized; }
			set { chkReportWhenNotAuthorized = value; }
		}
		/// <summary>
		/// Message To Report
		/// </summary>
		[NV4Device.WNVDeviceAttribute("Support Device")]
		public string TxtReportWhenNotAuthorized
		{
			get { return txtReportWhenNotAuthorized; }
			set { txtReportWhenNotAuthorized = value; }
		}
		public bool IsCustomizePasswordInputScreens
		{
			set { isCustomizePasswordInputScreens = value; }
			get { return isCustomizePasswordInputScreens; }
		}
		public short DefaultCustomizePasswordInputScreenNo
		{
			set { defaultCustomizePasswordInputScreenNo = value; }
			get { return defaultCustomizePasswordInputScreenNo; }
		}
		// 268.621 END //

		#endregion

		#region Public Methods

		/// <summary>
		/// Default Constructor
		/// </summary>
		public UserManagerCDC()
		{
			//Set Default Values
			m_nDefaultUserID = 0;
			m_nTimeOut = 0;
			statusDevice = string.Empty;
			changeUserDevice = string.Empty;
			m_bChangeUserByDevice = false;
			m_bBackToDefaultUser = false;
			m_bStatusOfPasswordEntry = false;
			isUsePasswordToOpenProject = eCheckState.E_UNCHECKED;/*CODE CHANGE 05/07/2014*/
			projectOpenUserPassword = string.Empty;
			UseSecurityFunctions = false;
			isStoreUserNameByDevice = false;
			storeUserNameTopDevice = string.Empty;
			storeSecuritySettingsTopDevice = string.Empty;
			UserPasswordCDCArry = new List<UserPasswordCDC>();
			AllSecurityGroupsArry = new List<GroupPasswordCDC>();
			AllSecurityGroupArryForReuse = new List<GroupPasswordCDC>();
			// Each default group is the same object in both group lists, so a change made through
			// one list shows in the other. The copy constructor clones each list separately, so
			// copies do not share them.
			GroupPasswordCDC securityGroup1 = new GroupPasswordCDC();
			securityGroup1.GroupID = 1;
			securityGroup1.GroupName = "Administrator";
			securityGroup1.GroupAuthority = 131071;
			AllSecurityGroupsArry.Add(securityGroup1);
			AllSecurityGroupArryForReuse.Add(securityGroup1);
			GroupPasswordCDC securityGroup2 = new GroupPasswordCDC();
			securityGroup2.GroupID = 2;
			securityGroup2.GroupName = "Operator";
			securityGroup2.GroupAuthority = 120928;
			AllSecurityGroupsArry.Add(securityGroup2);
			AllSecurityGroupArryForReuse.Add(securityGroup2);
			GroupPasswordCDC securityGroup3 = new GroupPasswordCDC();
			securityGroup3.GroupID = 3;
			securityGroup3.GroupName = "Reader";
			// The group is added before its rights are set. The list holds the same object, so it
			// still sees the value set on the next line.
			AllSecurityGroupsArry.Add(securityGroup3);
			securityGroup3.GroupAuthority = 36896;
			AllSecurityGroupArryForReuse.Add(securityGroup3);
			// Must run after the groups are added. AddSecurityGroup looks groups up by name in
			// AllSecurityGroupsArry and skips a name it cannot find, which would leave the user
			// without that group.
			AddDefaultUser("User", string.Empty);
			#region "To Back to default user after time out" (0712077)
			BackToDefaultUser = true;
			#endregion "To Back to default user after time out" (0712077)
			TimeOut = 5;
			operatePartObject = false;
			changeScreen = true;
			changeScreenAutoAfterPWD = true;
			// 268.621 START //
			chkReportWhenNotAuthorized = false;
			txtReportWhenNotAuthorized = string.Empty;
			isCustomizePasswordInputScreens = false;
			defaultCustomizePasswordInputScreenNo = 0;
			// 268.621 END //
		}

		/// <summary>
		/// Parameterized constructor to create a copy
		/// </summary>
		/// <param name="userManagerCDC"></param>
		public UserManagerCDC(UserManagerCDC userManagerCDC)
		{
			//Copy
			m_nDefaultUserID = userManagerCDC.m_nDefaultUserID;
			m_nTimeOut = userManagerCDC.TimeOut;
			statusDevice = userManagerCDC.statusDevice;
			changeUserDevice = userManagerCDC.changeUserDevice;
			m_iCurrentUserIndex = userManagerCDC.CurrentUserIndex;
			m_iCurrentGroupIndex = userManagerCDC.m_iCurrentGroupIndex;
			m_bChangeUserByDevice = userManagerCDC.m_bChangeUserByDevice;
			m_bBackToDefaultUser = userManagerCDC.m_bBackToDefaultUser;
			m_bStatusOfPasswordEntry = userManagerCDC.m_bStatusOfPasswordEntry;
			m_eActor = userManagerCDC.Actor;
			isUsePasswordToOpenProject = userManagerCDC.isUsePasswordToOpenProject;
			projectOpenUserPassword = userManagerCDC.projectOpenUserPassword;
			m_bUseSecurityFunctions = userManagerCDC.m_bUseSecurityFunctions;
			isStoreUserNameByDevice = userManagerCDC.IsStoreUserNameByDevice;
			storeUserNameTopDevice = userManagerCDC.StoreUserNameTopDevice;
			storeSecuritySettingsTopDevice = userManagerCDC.StoreSecuritySettingsTopDevice;
			// Order matters here. Setting IsModified through the property can turn
			// isTimerPeriodModified on, so the next line must follow it for the copy to end with
			// the source's timer flag unchanged.
			IsModified = userManagerCDC.IsModified;
			isTimerPeriodModified = userManagerCDC.IsTimerPeriodModified;
			// A null list in the source gives an empty list in the copy, never null. Users and
			// groups are cloned item by item. Unlike SetCloneData, the users' group entries are
			// not re-linked to the new group objects by name.
			m_arrUserPasswordCDC = new List<UserPasswordCDC>();
			if (userManagerCDC.m_arrUserPasswordCDC != null)
			{
				foreach (UserPasswordCDC userPass in userManagerCDC.m_arrUserPasswordCDC)
				{
					m_arrUserPasswordCDC.Add((UserPasswordCDC)userPass.Clone());
				}
			}
			m_arrAllSecurityGroupsCDC = new List<GroupPasswordCDC>();
			m_arrAllSecurityGroupsCDCForReuse = new List<GroupPasswordCDC>();
			if (userManagerCDC.m_arrAllSecurityGroupsCDC != null)
			{
				foreach (GroupPasswordCDC securityGroupPassword in userManagerCDC.m_arrAllSecurityGroupsCDC)
				{
					m_arrAllSecurityGroupsCDC.Add((GroupPasswordCDC)securityGroupPassword.Clone());
				}
			}
			if (userManagerCDC.m_arrAllSecurityGroupsCDCForReuse != null)
			{
				foreach (GroupPasswordCDC securityGroupPassword in userManagerCDC.m_arrAllSecurityGroupsCDCForReuse)
				{
					m_arrAllSecurityGroupsCDCForReuse.Add((GroupPasswordCDC)securityGroupPassword.Clone());
				}
			}
			m_bBackToDefaultUser = userManagerCDC.m_bBackToDefaultUser;
			#region ACTORS
			operatePartObject = userManagerCDC.operatePartObject;
			changeScreen = userManagerCDC.changeScreen;
			changeScreenAutoAfterPWD = userManagerCDC.changeScreenAutoAfterPWD;
			#endregion

			// 268.621 START //
			chkReportWhenNotAuthorized = userManagerCDC.chkReportWhenNotAuthorized;
			txtReportWhenNotAuthorized = userManagerCDC.txtReportWhenNotAuthorized;
			isCustomizePasswordInputScreens = userManagerCDC.isCustomizePasswordInputScreens;
			defaultCustomizePasswordInputScreenNo = userManagerCDC.defaultCustomizePasswordInputScreenNo;
			// 268.621 END //
		}

		/// <summary>
		/// which reset the singleton object
		/// </summary>
		public void Initialize()
		{
			// Replaces the shared instance with a new default one. The object this is called on is
			// left unchanged.
			instance = new UserManagerCDC();
		}

		/// <summary>
		/// which reset the singleton object
		/// </summary>
		/// <param name="userManagerCDC"></param>
		public void ResetInstance(UserManagerCDC userManagerCDC)
		{
			// Stores the given reference itself, not a copy, so later edits to that object are
			// seen through Instance. Passing null makes the next Instance read build a new default
			// object.
			instance = userManagerCDC;
		}

		/// <summary>
		/// To Get User Password CDC for the given user name
		/// </summary>
		/// <param name="username"></param>
		/// <returns></returns>
		public UserPasswordCDC GetUserPasswordCDC(string username)
		{
			// Matches the first user whose name is exactly equal (ordinal, case-sensitive). When
			// no user matches, List.Find returns the default value of UserPasswordCDC.
			return m_arrUserPasswordCDC.Find(e => e.UserName == username);
		}

		/// <summary>
		/// To Add the given security group to the group password object
		/// </summary>
		/// <param name="userObj"></param>
		/// <param name="securityGroupString"></param>
		private void AddSecurityGroup(ref UserPasswordCDC userObj, string securityGroupString)
		{
			// Groups are matched by exact name. A missing name adds nothing and raises no error.
			// The entry added is the same object held in AllSecurityGroupsArry, not a copy.
			GroupPasswordCDC groupPassowrdCDC = AllSecurityGroupsArry.Find(e => e.GroupName == securityGroupString);
			if (groupPassowrdCDC != null)
			{
				userObj.GroupPassword.Add(groupPassowrdCDC);
			}
		}

		/// <summary>
		/// To create a default user
		/// </summary>
		/// <param name="userName"></param>
		/// <param name="password"></param>
		public void AddDefaultUser(string userName, string password)
		{
			// Always uses UserID 1 and does not look at existing users, so each call appends
			// another user with ID 1.
			UserPasswordCDC userPassword = new UserPasswordCDC();
			userPassword.UserID = 1;
			userPassword.UserName = userName;
			userPassword.UserPassword = password;
			// Gives the user whichever of these three groups exist in AllSecurityGroupsArry at
			// call time.
			AddSecurityGroup(ref userPassword, "Administrator");
			AddSecurityGroup(ref userPassword, "Operator");
			AddSecurityGroup(ref userPassword, "Reader");
			UserPasswordCDCArry.Add(userPassword);
		}

		/// <summary>
		/// To clear all the Users In the Filteration Criteria
		/// This method is used by Filteration Utility
		/// </summary>
		public void ClearAllUsers()
		{
			UserPasswordCDCArry.Clear();
		}

		/// <summary>
		/// check for an valid username
		/// </summary>
		/// <param name="userName"></param>
		/// <returns></returns>
		public bool IsValidUserName(string userName)
		{
			bool validUserName = false;
			// The name is trimmed before comparing, so "  X  " is checked as "X". It is invalid
			// only when it exactly equals one of the three localized "none" texts. A null name
			// throws.
			if (!userName.Trim().Equals(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_USER_SETTING_NONE_50")) && //RS - NONE
				!userName.Trim().Equals(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_USER_SETTING_NONE_JAPANESE_50")) && //NAN
				!userName.Trim().Equals(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_USER_SETTING_NONE_CHINESE_50")) //CN
				)
			{
				validUserName = true;
			}
			return validUserName;
		}

		/// <summary>
		/// Validate device address
		/// </summary>
		/// <param name="validateInfo"></param>
		public override void ValidateDeviceAddress(ValidateDeviceInformation validateInfo)
		{
			// Fields are passed by ref so the helper can change or clear the stored address. The
			// last argument is true only for the two top-device addresses.
			Helper.CheckAndRemoveDeviceAddress(ref statusDevice, "WORD_RW", validateInfo, false);
			Helper.CheckAndRemoveDeviceAddress(ref changeUserDevice, "WORD_RW", validateInfo, false);
			// 268.621 START //
			Helper.CheckAndRemoveDeviceAddress(ref txtReportWhenNotAuthorized, "BIT_RW", validateInfo, false);
			// 268.621 END //

			//store password
			Helper.CheckAndRemoveDeviceAddress(ref storeSecuritySettingsTopDevice, "WORD_RW", validateInfo, true);
			//store username
			Helper.CheckAndRemoveDeviceAddress(ref storeUserNameTopDevice, "WORD_RW", validateInfo, true);
		}


		/// <summary>
		/// The ref arguments receive new lists, and any lists the caller passed in are not touched.
		/// A null original list throws.
		/// </summary>
		public void SetCloneData(ref List<GroupPasswordCDC> groupPwdCDC, ref List<UserPasswordCDC> userPwdCDC, List<GroupPasswordCDC> originalGroupPwdCDC, List<UserPasswordCDC> orginalUserPwdCDC)
		{
			groupPwdCDC = new List<GroupPasswordCDC>();
			userPwdCDC = new List<UserPasswordCDC>();
			foreach (GroupPasswordCDC gp in originalGroupPwdCDC)
			{
				groupPwdCDC.Add((GroupPasswordCDC)gp.Clone());
			}
			foreach (UserPasswordCDC userPwd in orginalUserPwdCDC)
			{
				UserPasswordCDC up = (UserPasswordCDC)userPwd.Clone();
				for (int i = 0; i < up.GroupPassword.Count; i++)
				{
					GroupPasswordCDC gpCDC = up.GroupPassword[i];
					// Re-points each cloned user's group entry to the cloned group with the same
					// name, so users and groups in the new lists share objects the way the
					// originals do. An entry with no name match keeps the object that Clone gave
					// it.
					GroupPasswordCDC newGp = groupPwdCDC.Find(e => e.GroupName == gpCDC.GroupName);
					if (newGp != null)
					{
						up.GroupPassword[i] = newGp;
					}
				}
				userPwdCDC.Add(up);
			}
		}

		/// <summary>
		/// Generic clone implementation
		/// </summary>
		/// <returns></returns>
		public override object Clone()
		{
			// Copies through the copy constructor. The shared Instance is not changed.
			return new UserManagerCDC(this);
		}

		#endregion
	}
}

/*
 * Plain data holder for one skill group: each private field has a matching getter and setter, with
 * no validation, defaults or side effects. Any field that is never set stays 0 or null, so callers
 * must fill every value they later read.
 */
using UnityEngine;

public class SkillGroupBean  {
	
	private int id;
	private string title2;
	private string description;
	private string grade;
	private string subject;
	private string regionCode;
	private string skillSubGroupTitle;
	/// <summary>
	/// Kept separate from id; neither setter checks for duplicates or negative values.
	/// </summary>
	private int skillGroupId;
	/// <summary>
	/// Stored as short, so an int value must be cast before it is passed to setAccessibility.
	/// </summary>
	private short accessibility;
	private int totalQuestions;
	/// <summary>
	/// Both counts are stored as given; nothing here keeps correct at or below totalQuestions.
	/// </summary>
	private int correct;
	
	public int getId() {
		return id;
	}
	public string getTitle2() {
		return title2;
	}
	public string getDescription() {
		return description;
	}
	public string getGrade() {
		return grade;
	}
	public string getSubject() {
		return subject;
	}
	public string getRegionCode() {
		return regionCode;
	}
	public string getSkillSubGroupTitle() {
		return skillSubGroupTitle;
	}
	public int getSkillGroupId() {
		return skillGroupId;
	}
	public short getAccessibility()
	{
		return accessibility ;
	}
	public int getTotalQuestions() {
		return totalQuestions;
	}
	public int getCorrect() {
		return correct;
	}
	
	public void setId(int id) {
		this.id = id;
	}
	public void setTitle2(string title2) {
		this.title2 = title2;
	}
	public void setDescription(string description) {
		this.description = description;
	}
	public void setGrade(string grade) {
		this.grade = grade;
	}
	public void setSubject(string subject) {
		this.subject = subject;
	}
	public void setRegionCode(string regionCode) {
		this.regionCode = regionCode;
	}
	public void setSkillSubGroupTitle(string skillSubGroupTitle) {
		this.skillSubGroupTitle = skillSubGroupTitle;
	}
	public void setSkillGroupId(int skillGroupId) {
		this.skillGroupId = skillGroupId;
	}
	
	public void setAccessibility(short accessibility)
	{
		this.accessibility = accessibility ;
	}
	public void setTotalQuestions(int totalQuestions) {
		this.totalQuestions = totalQuestions;
	}
	public void setCorrect(int correct) {
		this.correct = correct;
	}
	
}

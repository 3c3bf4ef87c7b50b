namespace Cv.DataServices.Models;

/// <summary>
/// One CV in one language, section by section as the page lays it out.
/// </summary>
public class CvData
{
    public LogoSection LogoSection { get; set; }
    public List<ContactSection> ContactSections { get; set; }
    public MainSection MainSection { get; set; }
    public ExperienceSection ExperienceSection { get; set; }
    public SkillSection SkillSection { get; set; }
    public InterestsSection InterestsSection { get; set; }
}

/// <summary>
/// The profile panel: name, subtitle and photo.
/// </summary>
public class LogoSection
{
    public string Title { get; set; }
    public string Description { get; set; }
    public string LogoPath { get; set; }
}

public class ContactSection
{
    public string Title { get; set; }
}

public class MainSection
{
    public string Title { get; set; }
    public string Description { get; set; }
}

public class ExperienceSection
{
    public string Title { get; set; }
    public List<ExperienceItem> Items { get; set; }
}

public class ExperienceItem
{
    public string Years { get; set; }
    public string Position { get; set; }
    public string Description { get; set; }
}

public class SkillSection
{
    public string Title { get; set; }
    public List<SkillItem> Items { get; set; }
}

public class SkillItem
{
    public string Skill { get; set; }
    public string Level { get; set; }
}

public class InterestsSection
{
    public string Title { get; set; }
    public List<InterestItem> Items { get; set; }
}

public class InterestItem
{
    public string Title { get; set; }

    /// <summary>
    /// A Bootstrap icon name, as Icon takes it.
    /// </summary>
    public string Icon { get; set; }
}

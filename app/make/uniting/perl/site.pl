# Stand-in for the shared part of the product's Perl site builder (the real builder is not in the
# repository and is not rebuilt). Every step script step<n>.pl requires this file; B0101 runs each as
#   perl step<n>.pl <database file> <site id> <site folder> <output folder>
# The database is an SQLite file here; it is read with the sqlite3 program, the site id passed as a
# parameter (@site). A step writes its part of the generated site under the output folder (the site's
# local folder for the preview, tmp\www for the real and test sites), and copies the rows it used to
# cgi-bin/data/<table>.csv, from which the resolution step (B0201) restores a downloaded site.
use strict;
use warnings;
use utf8;
use File::Basename qw(dirname);
use File::Path qw(make_path);

our ($DB, $SITE, $SITE_DIR, $OUT) = @ARGV;
die "usage: step.pl DATABASE SITE_ID SITE_FOLDER OUTPUT_FOLDER\n" unless defined $OUT && $SITE =~ /^\d+$/;

# runs sqlite3 with the options on the database, @site set to the site id, and the commands; returns
# what it printed
sub sqlite {
    my ($options, @commands) = @_;
    open(my $in, '-|', 'sqlite3', '-bail', @$options, $DB, ".param set \@site $SITE", @commands) or die "sqlite3: $!\n";
    binmode $in, ':encoding(UTF-8)';
    local $/;
    my $text = <$in> // '';
    close $in or die "sqlite3 failed: @commands\n";
    return $text;
}

# the rows of a query, each a reference to its list of column values (NULL as '')
sub rows {
    return map { [split /\x1f/, $_, -1] } split /\x1e/, sqlite(['-separator', "\x1f", '-newline', "\x1e"], $_[0]);
}

sub write_file {
    my ($name, $text) = @_;
    make_path(dirname("$OUT/$name"));
    open(my $out, '>:encoding(UTF-8)', "$OUT/$name") or die "$OUT/$name: $!\n";
    print $out $text;
    close $out or die "$OUT/$name: $!\n";
}

sub read_file {
    open(my $in, '<:encoding(UTF-8)', "$OUT/$_[0]") or return '';
    local $/;
    return <$in> // '';
}

sub html {
    my ($s) = @_;
    $s =~ s/&/&amp;/g;
    $s =~ s/</&lt;/g;
    $s =~ s/>/&gt;/g;
    $s =~ s/"/&quot;/g;
    return $s;
}

# the content of the body of an HTML document as the editors store it (parts, free modules, free
# areas); text without a body as it is
sub body {
    my ($s) = @_;
    $s =~ s{</body\s*>.*}{}is if $s =~ s{^.*?<body\b[^>]*>}{}is;
    return $s;
}

# ' style="..."' from CSS property and value pairs, leaving out the empty values
sub style {
    my $css = join(' ', map { "$_[$_]: $_[$_ + 1];" } grep { $_ % 2 == 0 && $_[$_ + 1] ne '' } 0 .. $#_);
    return $css eq '' ? '' : ' style="' . html($css) . '"';
}

# the names of the font codes (FontBox.FontKind), the sizes of the size codes (FontSizeBox), the
# alignments of the position codes (AlignBox) and the units of the width units (WidthBox)
my %FONT = (A => 'Arial', AB => 'Arial Black', C => 'Courier', CN => 'Courier New', H => 'Helvetica',
    PG => 'MS Pゴシック', PM => 'MS P明朝', MG => 'MSゴシック', MM => 'MS明朝', O => 'Osaka', T => 'Times',
    TR => 'Times New Roman', M => 'Mono', SS => 'sans-serif', S => 'serif', SM => '細明朝', HM => '平成明朝');
my %SIZE = ('-2' => 'x-small', '-1' => 'small', '0' => 'medium', '+1' => 'large', '+2' => 'x-large');
my %ALIGN = (L => 'left', C => 'center', R => 'right');
my %UNIT = (P => '%', X => 'px');
sub font { return $FONT{$_[0]} // ''; }
sub align { return $ALIGN{$_[0]} // ''; }
sub width { return $_[0] ne '' && $UNIT{$_[1]} ? "$_[0]$UNIT{$_[1]}" : ''; }

# the style of a text's font, size, colour and background colour codes, and of the further pairs
sub text_style {
    my ($font, $size, $color, $bkcolor, @css) = @_;
    return style('font-family' => font($font), 'font-size' => $SIZE{$size} // ($size ne '' ? "${size}pt" : ''),
        color => $color, 'background-color' => $bkcolor, @css);
}

# an image (a path under the site's folder), or nothing for an empty path
sub image {
    return $_[0] eq '' ? '' : '<img src="' . html($_[0]) . '" alt="">';
}

# the text as a link to the address (in a new window when asked), or the text alone for no address
sub link_to {
    my ($href, $new_window, $text) = @_;
    return $href eq '' ? $text : '<a href="' . html($href) . '"' . ($new_window ? ' target="_blank"' : '') . ">$text</a>";
}

# the page file of a page: the top page is index.html
sub page_file {
    my ($id, $tree) = @_;
    return $tree eq '000000000' ? 'index.html' : "page$id.html";
}

# copies the site's rows of the tables to cgi-bin/data/<table>.csv
sub dump_tables {
    write_file("cgi-bin/data/$_.csv", sqlite(['-csv'], "SELECT * FROM $_ WHERE SITE_ID = \@site")) for @_;
}

1;

# Stand-in for the shared part of the product's Perl site builder (the real builder is not in the
# repository and is not rebuilt). Every step script step<n>.pl requires this file; B0101 runs each as
#   perl step<n>.pl <database file> <site id> <site folder> <output folder>
# The database is an SQLite file here; it is read with the sqlite3 program, the site id passed as a
# parameter (@site). A step writes its part of the generated site under the output folder (the site's
# local folder for the preview, tmp\www for the real and test sites), and copies the rows it used to
# cgi-bin/data/<table>.csv, from which the resolution step (B0201) restores a downloaded site.
use strict;
use warnings;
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
